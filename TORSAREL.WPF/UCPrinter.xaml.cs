/*
 * Lets the user choose one of the printers installed on the machine and stores the choice as the
 * DefaultPrinter application setting. The constructor fills the list and shows the stored name; a
 * selection updates the label and calls UpdateAppConfig, which rewrites the executable's config
 * file and reloads appSettings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Drawing.Printing;
using System.Resources;
using System.Configuration;
using TORSAREL.BLL;
using TORSAREL.Model;

namespace TORSAREL.WPF
{
	/// <summary>
	/// Interaction logic for UCPrinter.xaml
	/// </summary>
    public partial class UCPrinter : UserControl
    {
        public UCPrinter()
        {
            this.InitializeComponent();
            
            foreach (String item in PrinterSettings.InstalledPrinters)
            {
                lstPrinter.Items.Add(item);
            }
            // Null when the key is absent, which leaves the label empty.
            string strDefaultPrinter = ConfigurationManager.AppSettings["DefaultPrinter"];
            lblPrintName.Content=strDefaultPrinter;
        }
        /// <summary>
        /// PRINTER改变后
        /// </summary>
        private void lstPrinter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            lblPrintName.Content = lstPrinter.SelectedItem.ToString();
            UpdateAppConfig("DefaultPrinter", lstPrinter.SelectedItem.ToString());
        }
        /// <summary> 
        /// 增加或修改AppSettings配置节 
        /// </summary> 
        private static void UpdateAppConfig(string newKey, string newValue)
        {
            bool exist = false;
            // Looks in the loaded settings, not the file opened below; the key match is
            // case-sensitive.
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (exist)
            {
                // Removing first keeps the saved entry to newValue alone rather than combining it
                // with the old value.
                cfa.AppSettings.Settings.Remove(newKey);
            }
            cfa.AppSettings.Settings.Add(newKey, newValue);
            cfa.Save(ConfigurationSaveMode.Modified);
            // Without this, later reads of ConfigurationManager.AppSettings would return the value
            // cached before the save.
            ConfigurationManager.RefreshSection("appSettings");
        } 
    }
}
