/*
 * A dialog that fills its embedded library list with the whole media library and returns the file
 * paths of the rows the user selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelveRen.Classes;

namespace VelveRen.GenericForms
{
    public partial class LibraryItemSelector : Form
    {
        public LibraryItemSelector()
        {
            InitializeComponent();
        }

        public void LoadFullLibrary()
        {
            uC_LibraryLoad1.LoadListView(PlayerLibUtils.MediaList.Library);
        }

        public List<String> SelectedFilePaths
        {
            get { return uC_LibraryLoad1.SelectedFileNames; }
        }
    }
}
