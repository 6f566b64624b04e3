using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using Elvizo.IXNEDEX.Controls.Properties;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{

	/// <summary>
	/// Save dialog that only collects a file name. The path, ID, separator and data source members
	/// accept values but keep nothing.
	/// </summary>
	public class SaveFileView : IBrowserForm
	{
		private SaveFileForm savefileForm;
		private IBrowserValidation browserValidation;
		private string dataItem;
		private string filename;
		private string header;

		public SaveFileView()
		{
			savefileForm = new SaveFileForm();
			// Both buttons are wired once, here, so their handlers live as long as this view.
			savefileForm.OnOpenButtonClicked += new EventHandler(browserForm_OnOpenButtonClicked);
			savefileForm.OnCancelButtonClicked += new EventHandler(browserForm_OnCancelButtonClicked);
		}

		public void SetBrowserData(IBrowserData data)
		{
		}

		public void SetBrowserValidation(IBrowserValidation validation)
		{
			browserValidation = validation;
		}

		public void InitializeForm()
		{
			savefileForm.Location = new Point(0, 0);
			savefileForm.Size = new Size(504,105);
			savefileForm.MaximizeBox = false;
            
			savefileForm.filenameLabel.Location = new Point(10,10);
			savefileForm.filenameTextBox.Location = new Point(83,10);
			savefileForm.openButton.Location = new Point(415,10);
			// Cancel sits 30 pixels below the OK button, so it follows any move of that button.
			savefileForm.cancelButton.Location = new Point(415, savefileForm.openButton.Location.Y + 30);
			
			savefileForm.openButton.Text = Resources.OpenButtonText;
			savefileForm.filenameLabel.Text = Resources.FileNameLabel;
			
			// A preset name reaches the text box only when FileName was set before this call.
			if (FileName != null)
			{
				savefileForm.filenameTextBox.Text = FileName;
				savefileForm.filenameTextBox.Select();
			}
		}

		/// <summary>
		/// The result is OK only after a non-empty name was entered; otherwise it is whatever the
		/// form set when it closed.
		/// </summary>
		public DialogResult ShowDialog()
		{
			savefileForm.ShowDialog();
			savefileForm.Dispose();
			return savefileForm.DialogResult;
		}

		/// <summary>
		/// Gets or Sets browser window header
		/// </summary>
		public string Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
				savefileForm.Text = header;
			}
		}

		/// <summary>
		/// Gets or Sets initial Full Path to display in the browser
		/// </summary>
		public string FullPath
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// Gets or Sets initial FileName in the browser
		/// </summary>
		public string FileName
		{
			get
			{
				return filename;
			}

			set
			{
				filename = value;
			}
		}

		/// <summary>
		/// Gets or Sets initial file ID to display in the browser
		/// </summary>
		public object FileID
		{
			get
			{
				return 0;
			}

			set
			{
			}
		}

		/// <summary>
		/// Gets or Sets file path Separator to use
		/// </summary>
		public string PathSeparator
		{
			get
			{
				return null;
			}

			set
			{
			}
		}

		// Not Currently Used
		public string SelectedDataSource
		{
			get
			{
				return null;
			}

			set
			{
			}
		}

		// Not Currently Used
		public string SelectedMachineName
		{
			get
			{
				return null;
			}

			set
			{
			}
		}
        
		// Not Currently Used
		public bool FileExistRequired
		{
			set
			{
			}
		}
		
		

		/// <summary>
		/// OpenFile
		/// </summary>
		private void OpenFile()
		{
			// filename changes only here, so after OK the FileName property holds the typed name.
			filename = dataItem;
			
			// Empty names never close the form; the button handler already stops them with a
			// prompt.
			if (filename != "")
			{
				savefileForm.DialogResult = DialogResult.OK;
				savefileForm.Close();
			}
		}


		/// <summary>
		/// Event handler when OpenButton Clicked
		/// </summary>
		private void browserForm_OnOpenButtonClicked(object sender, EventArgs e)
		{
			// Only the empty string is refused; a name made of spaces is accepted as typed.
			if (savefileForm.filenameTextBox.Text == "")
			{
				MessageBox.Show(Resources.BrowserJobMessage, Resources.JobDesignerCaption);
				return;
			}

			dataItem = savefileForm.filenameTextBox.Text;
			OpenFile();
		}


		/// <summary>
		/// Event handler when CancelButton Clicked
		/// </summary>
		private void browserForm_OnCancelButtonClicked(object sender, EventArgs e)
		{
			// Cancel leaves FileName holding its earlier value.
			savefileForm.DialogResult = DialogResult.Cancel;
			savefileForm.Close();
		}
	}
}
