using System.Windows.Forms;
using LR.App;

namespace LR.Windows.Forms
{
	/// <summary>
	/// Base class of the application's forms: keeps the application's configuration.
	/// </summary>
	public class BaseForm : Form
	{
		protected AppConfig m_config;

		public BaseForm(AppConfig config)
		{
			// Stored as given; a null configuration is accepted.
			m_config = config;
		}
	}
}
