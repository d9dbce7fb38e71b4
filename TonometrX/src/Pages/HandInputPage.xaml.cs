/*
 * Manual blood-pressure entry page: the three entries start at "0", and the focus handlers clear
 * that placeholder. The save handler parses the text and either flags a missing systolic or
 * diastolic value or stores a record and leaves the page. Pulse is optional, and a record tied to
 * a user PIN also triggers SendService.SendVitalParams before the page is popped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;
using TonometrX.Models;
using TonometrX.Services;

namespace TonometrX.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HandInputPage : ContentPage
    {
        /// <summary>
        /// Filled by TryParse on each save: empty or unparsable text becomes 0, which counts as
        /// missing.
        /// </summary>
        int isys, idia, ipul;
        public bool Required { get; set; }
        public HandInputPage()
        {
            InitializeComponent();
            SysValue.Text = "0";
            DiaValue.Text = "0";
            PulValue.Text = "0";
        }
        private async void SaveButton_Clicked(object sender, EventArgs e)
        {
            int.TryParse(SysValue.Text, out isys);
            int.TryParse(DiaValue.Text, out idia);
            int.TryParse(PulValue.Text, out ipul);

            // A zero systolic or diastolic value blocks saving. Each field's marker is set on its
            // own, so systolic "120" with an empty diastolic shows only the diastolic warning. A
            // pulse of 0 is accepted.
            if (isys == 0 || idia == 0)
            {
                if (isys == 0)
                {
                    RequiredSys.IsVisible = true;
                    lblSys.TextColor = Color.Red;
                }
                else
                {
                    RequiredSys.IsVisible = false;
                    lblSys.TextColor = Color.Black;
                }
                if (idia == 0)
                {
                    RequiredDia.IsVisible = true;
                    lblDia.TextColor = Color.Red;
                }
                else
                {
                    RequiredDia.IsVisible = false;
                    lblDia.TextColor = Color.Black;
                }
            }
            else
            {
                RequiredSys.IsVisible = false;
                lblSys.TextColor = Color.Black;
                RequiredDia.IsVisible = false;
                lblDia.TextColor = Color.Black;

                var dbService = new DBService();
                // Without a set user the record is named "User", and the check below uses that
                // name to skip sending.
                string name = UserService.IsSet ? UserService.User.PIN : "User";
                var data = new Models.Storage
                {
                    Date = DateTime.Now,
                    Dia = idia,
                    Sys = isys,
                    Pulse = ipul,
                    Name = name
                };
                dbService.Insert(data);

                if (name != "User")
                {
                    var sendService = new SendService();
                    await sendService.SendVitalParams();
                }

                // The pop is reached only after the insert and any send complete, so an exception
                // from the send leaves the page open.
                await Navigation.PopAsync();
            }
        }
        /// <summary>
        /// Clears the "0" placeholder on focus so typing doesn't append to it. A value the user
        /// entered is kept.
        /// </summary>
        private void SysValue_Focused(object sender, FocusEventArgs e)
        {
            if (SysValue.Text == "0")
            {
                SysValue.Text = "";
            }
        }

        private void DiaValue_Focused(object sender, FocusEventArgs e)
        {
            if (DiaValue.Text == "0")
            {
                DiaValue.Text = "";
            }
        }

        private void PulValue_Focused(object sender, FocusEventArgs e)
        {
            if (PulValue.Text == "0")
            {
                PulValue.Text = "";
            }
        }
    }
}
