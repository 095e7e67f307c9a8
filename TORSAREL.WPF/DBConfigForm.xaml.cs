/*
 * Shows the ConnectionString app setting split into separate server, database, user, password,
 * charset and port fields. It then writes the edited fields back to the executable's config file.
 * LoadConfig reads the parts by position. btnOk rebuilds the string in that same fixed order, so
 * the two must stay in step. After saving, the appSettings section is refreshed, so later reads in
 * this process see the new value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Configuration;

namespace TORSAREL.WPF
{
    /// <summary>
    /// DBConfigForm.xaml 的交互逻辑
    /// </summary>
    public partial class DBConfigForm : Window
    {
        public DBConfigForm()
        {
            InitializeComponent();
            this.LoadConfig();
        }

        private void LoadConfig()
        {
            string ConnetString = GetAppConfig("ConnectionString");
            // The setting must have at least six ';'-separated parts, each containing '='. They
            // must come in the order Server, Database, User, pwd, charset, Port.
            string[] str = ConnetString.Split(';');
            if (str.Length > 0)
            {
                // Only the text between the first and second '=' of each part is kept; the
                // password keeps all that follows its first '='.
                txtServer.Text = str[0].Split('=')[1];
                txtDatabase.Text = str[1].Split('=')[1];
                txtUser.Text = str[2].Split('=')[1];
                txtPwd.Password = str[3].Split(new char[] { '=' }, 2)[1];
                cmbCharset.Text = str[4].Split('=')[1].Trim();
                txtPort.Text = str[5].Split('=')[1].Trim();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // This builds a string such as "Server=a;Database=b;User=c;pwd=d;charset=e;Port=f".
            // The charset is the item shown in the combo's selection box, turned to text by
            // concatenation.
            string NewValue = "Server=" + txtServer.Text + ";" + "Database=" + txtDatabase.Text + ";" + "User=" + txtUser.Text + ";" + "pwd=" + txtPwd.Password + ";" + "charset=" + cmbCharset.SelectionBoxItem + ";" + "Port=" + txtPort.Text;
            UpdateAppConfig("ConnectionString", NewValue);
            this.Close();
        }

        /// <summary>
        /// 根据给定的着查询相应的值
        /// </summary>
        /// <param name="strKey">键值(key)</param>
        static string GetAppConfig(string strKey)
        {
            // Keys are compared with ==, so matching is exact and case-sensitive. With no match,
            // the method returns null.
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == strKey)
                {
                    return ConfigurationManager.AppSettings[strKey];
                }
            }
            return null;
        }

        /// <summary>
        /// 写入键值对
        ///  没有的时候添加新的键值对
        ///  有了就更改之
        /// </summary>
        /// <param name="newKey">添加的键值键</param>
        /// <param name="newValue">添加的键值值</param>
        static void UpdateAppConfig(string newKey, string newValue)
        {
            // The existence check reads the already-loaded settings, while the change goes to the
            // file opened below.
            bool exist = false;
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.
            OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (exist)
            {
                // Removing an existing key first means the entry ends up holding only the new
                // value. Otherwise Add would join the new value onto the old one.
                config.AppSettings.Settings.Remove(newKey);
            }
            config.AppSettings.Settings.Add(newKey, newValue);
            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.AppSettings would keep serving the cached
            // value until the process restarts.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
