/*
 * User control that only builds its designer layout: a single grid docked at the top.
 */
using Newtonsoft.Json;
using System.Net.Http;
using RestSharp;
using System.Windows.Forms;
using System.IO.Ports;

namespace LORMEREL
{
    public partial class UC_ContactSIM : UserControl
    {
        public UC_ContactSIM()
        {
            InitializeComponent();
        }
    }
}
