using System;
using System.Reflection;
using System.Windows.Forms;

namespace Zeiterfassung
{
	partial class AboutBox : Form
	{
		public AboutBox()
		{
			InitializeComponent();
			labelProductName.Text = Attribut<AssemblyProductAttribute>(a => a.Product);
			labelVersion.Text = String.Format("Version {0}", Assembly.GetExecutingAssembly().GetName().Version);
			labelCopyright.Text = Attribut<AssemblyCopyrightAttribute>(a => a.Copyright);
			textBoxDescription.Text = Attribut<AssemblyDescriptionAttribute>(a => a.Description);
			// Reads the label set above, so this line must come after the product-name line.
			Text = String.Format("Info über {0}", labelProductName.Text);
		}

		private static string Attribut<T>(Func<T, string> wert) where T : Attribute
		{
			T attribut = (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
			return attribut == null ? String.Empty : wert(attribut);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
