/*
 * Login dialog that checks the entered name and password through the Authentication business
 * object and, on success, loads that user's record for the caller. The caller reads LoginOk and
 * LoginUserInfo after ShowDialog returns; each button closes the window, and only the login button
 * path sets LoginOk to true. The config button opens the database settings dialog and then ends
 * the login attempt with a restart prompt.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TORSAREL.Model;
using TORSAREL.BLL;

namespace TORSAREL.WPF
{
    /// <summary>
    /// LoginForm.xaml 的交互逻辑
    /// </summary>
    public partial class LoginForm : Window
    {
        private static log4net.ILog logPrint = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        Authentication bll = new Authentication();

        private bool _loginok = false;
        /// <summary>
        /// Starts as a new CLoginUser and is replaced only after the password check passes.
        /// </summary>
        private CLoginUser userinfo = new CLoginUser();

        public LoginForm()
        {
            InitializeComponent();

            ImageBrush b = new ImageBrush();
            // The pack URI loads login.png from the application's Resources/image folder and
            // stretches it over the whole window.
            b.ImageSource = new BitmapImage(new Uri("pack://application:,,,/Resources/image/login.png"));
            b.Stretch = Stretch.Fill;
            this.Background = b;
        }

        public bool LoginOk
        {
            get
            {
                return _loginok;
            }
        }
        public CLoginUser LoginUserInfo
        {
            get
            {
                return userinfo;
            }
        }


        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            if (InputCheck())
            {
                // The name is trimmed the same way as in InputCheck, so the record fetched is for
                // the name just verified.
                userinfo = bll.GetUserInfo(txtLoginName.Text.Trim());
                _loginok = true;
                this.Close();
            }
            else
            {
            }
        }

        private bool InputCheck()
        {
            bool returnstatus = false;
            // Both fields are trimmed, so input made only of spaces counts as empty; the password
            // is trimmed again before the check, so surrounding spaces never reach
            // LoginCheckPassWord.
            if (txtLoginName.Text.Trim() == System.String.Empty || txtPassword.Password.Trim() == System.String.Empty)
            {
                MessageBox.Show("请输入用户名或密码!"
                            , "系统警告"
                            , MessageBoxButton.OK
                            , MessageBoxImage.Warning);

                returnstatus = false;
            }
            else
            {
                // Runs only when both fields are filled, so the business check is never called
                // with an empty name or password.
                if (!bll.LoginCheckPassWord(txtLoginName.Text.Trim(), txtPassword.Password.Trim()))
                {
                    MessageBox.Show("输入的用户名或密码错误，请确认后输入!"
                                   , "系统警告"
                                   , MessageBoxButton.OK
                                   , MessageBoxImage.Warning);
                    returnstatus = false;
                }
                else
                {
                    returnstatus = true;
                }
            }
            return returnstatus;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Resets the flag explicitly so the main window treats this exit as a cancelled login.
            _loginok = false;
            this.Close();
        }

        private void btnConfig_Click(object sender, RoutedEventArgs e)
        {
            DBConfigForm myForm = new DBConfigForm();
            myForm.ShowDialog();
            MessageBox.Show("请重新启动程序!"
                            , "系统信息"
                            , MessageBoxButton.OK
                            , MessageBoxImage.Information);
            // LoginOk is forced false, so the main window closes itself after the restart prompt
            // instead of opening.
            _loginok = false;
            this.Close();
        }


      
    }
}
