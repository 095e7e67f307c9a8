/*
 * Hosts the ribbon main window, which stays hidden behind a modal login and then works as a shell
 * that swaps one screen at a time into the cvMain canvas. The constructor runs LoginForm with
 * ShowDialog and keeps the returned user record in userinfo only when LoginOk is true; otherwise
 * it closes. Each ribbon button handler builds a new user control, clears the canvas and adds the
 * control, so reopening a screen always starts from a new instance. The project, shops, build and
 * shop price-system screens receive userinfo, while the others are built without it.
 */
using Fluent;
using System;
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    public partial class FluentMainForm : RibbonWindow
    {
        /// <summary>
        /// Login result handed over by LoginForm and passed to the screens that take a user record.
        /// It is assigned only on the successful-login path of the constructor.
        /// </summary>
        private TORSAREL.Model.CLoginUser userinfo;

        public FluentMainForm()
        {
            
            // Builds the XAML-declared parts, including cvMain and the ribbon buttons, before the
            // window is hidden or shown.
            InitializeComponent();
            // Keeps the main window out of sight while the login dialog is up.
            this.Hide();
            LoginForm myForm = new LoginForm();
            // ShowDialog blocks until the login window closes, so LoginOk is final when it is read
            // below.
            myForm.ShowDialog();
            // LoginOk stays false when the login form is left through its close or config button
            // or closed without a successful check.
            if (myForm.LoginOk == true)
            {
                // Takes the user record before closing the login form so the shell still holds it
                // after the dialog is gone.
                userinfo = myForm.LoginUserInfo;
                myForm.Close();
                // Show followed by Focus brings the main window forward once login has succeeded.
                this.Show();
                this.Focus();
            }
            else
            {
                // A failed or cancelled login closes the main window without ever showing it.
                this.Close();
            }
            
        }

        private void btnUser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If building the control throws, Clear is never reached and the old screen stays.
                // If Add throws, the canvas is left empty. Either way the error is shown.
                UCUserList myUserControl = new UCUserList();
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown in a warning box; the exception does not
                // propagate past the handler.
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnLog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Log list screen, using the same build, clear and add order as the user screen.
                UCLogList myUserControl = new UCLogList();
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnPassword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Password screen, built without the user record.
                UCPassWord myUserControl = new UCPassWord();
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            
        }

        private void btnPrinter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printer screen, built without the user record.
                UCPrinter myUserControl = new UCPrinter();
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
           
        }

        private void btnDepartmentInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Department list screen, built without the user record.
                UCDepartmentInfoList myUserControl = new UCDepartmentInfoList();
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnProject_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passes the logged-in user record to the project list's constructor.
                UCProjectList myUserControl = new UCProjectList(userinfo);
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
           
        }

        private void btnRole_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Role list screen, built without the user record.
                UCRoleList myUserControl = new UCRoleList();
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            
        }

        private void btnShops_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shops list also receives the logged-in user record.
                UCShopsList myUserControl = new UCShopsList(userinfo);
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
           
        }

        private void btnBuild_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Build list also receives the logged-in user record.
                UCBuildList myUserControl = new UCBuildList(userinfo);
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
           
        }

        private void btnPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shop price-system list receives the user record, unlike the house price-system
                // screen below.
                UCShopsPriceSystemList myUserControl = new UCShopsPriceSystemList(userinfo);
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnHousePara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // House price-system list is built without the user record.
                UCHousePriceSystemList myUserControl = new UCHousePriceSystemList();
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnHouseProjectt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // House project list is built without the user record.
                UCHouseProjectList myUserControl = new UCHouseProjectList();
                cvMain.Children.Clear();
                cvMain.Children.Add(myUserControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnHouseBuild_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // House build list, placed in the canvas the same way despite the local name
                // myForm.
                UCHouseBuildList myForm = new UCHouseBuildList();
                cvMain.Children.Clear();
                cvMain.Children.Add(myForm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnHouse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Room list, the last screen the shell can swap in, built without the user record.
                UCRoomList myForm = new UCRoomList();
                cvMain.Children.Clear();
                cvMain.Children.Add(myForm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }



    }
}
