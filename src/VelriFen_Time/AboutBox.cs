using System;
using System.Reflection;
using System.Windows.Forms;

namespace VelriFen_Time
{
    internal partial class AboutBox : Form
    {
        public AboutBox()
        {
            // This must run first, because it creates the labels assigned below.
            InitializeComponent();

            // Every text comes from the program's assembly attributes, which the project file sets.
            Assembly assembly = typeof(AboutBox).Assembly;

            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
            AssemblyDescriptionAttribute description = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));

            labelProductName.Text = (product != null) ? product.Product : assembly.GetName().Name;
            labelVersion.Text = "Version " + assembly.GetName().Version.ToString();
            labelCopyright.Text = (copyright != null) ? copyright.Copyright : String.Empty;
            labelDescription.Text = (description != null) ? description.Description : String.Empty;

            // This is set after the product label, so the title also gets the assembly-name
            // fallback.
            Text = "About " + labelProductName.Text;
        }
    }
}
