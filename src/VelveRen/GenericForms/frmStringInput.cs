/*
 * A modal prompt that asks for one line of text, showing a caption, a prompt and a prefilled
 * default.
 */
using System;
using System.Windows.Forms;

namespace VelveRen.GenericForms
{
    public partial class frmStringInput : Form
    {
        public frmStringInput()
        {
            InitializeComponent();
        }

        public static String SimpleStringInput(String pCaption, String pPrompt, String pDefault)
        {
            using (frmStringInput tmpForm = new frmStringInput())
            {
                tmpForm.Text = pCaption;
                tmpForm.lblPrompt.Text = pPrompt;
                tmpForm.tbInput.Text = pDefault;
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    return tmpForm.tbInput.Text;
                }
                // Any result other than OK returns an empty string rather than the default, so a
                // cleared entry and a cancel look the same to the caller.
                return "";
            }
        }
    }
}
