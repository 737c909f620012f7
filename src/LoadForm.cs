/*
 * Runs a Windows Forms front end that compares binary files, either two chosen files or every pair
 * of top-level files in a chosen folder, using settings held in eight numeric controls. Defaults
 * come from fields set in the constructor, and profiles are saved and loaded through
 * XML_management. The compare button builds one CompareImages per pair whose MD5 hashes differ,
 * giving it the control values and the scanWin and logWin windows, and the save buttons copy those
 * windows to text files. Button and group enabling moves through checkFilesSelected, compare and
 * clear, and last-used paths persist in Settings.Default.
 */
using System;
using System.Windows.Forms;
using ByteScan.Properties;
using System.IO;

namespace ByteScan
{
	/// <summary>
	/// Main window; all state lives in the controls and a few flags, and every handler runs on the
	/// UI thread.
	/// </summary>
	public class LoadForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.OpenFileDialog open1;
		private System.Windows.Forms.OpenFileDialog open2;
		private System.Windows.Forms.Button file1_btn;
		private System.Windows.Forms.GroupBox groupFiles;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button file2_btn;
		private System.Windows.Forms.Button default_btn;
		private System.Windows.Forms.Button save_btn;
		private System.Windows.Forms.Button load_btn;
		private System.Windows.Forms.GroupBox groupSettings;
		
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label MinSize;
		private System.Windows.Forms.Label blocks_label;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown streamDivision_txt;
		private System.Windows.Forms.TextBox profile_txt;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown paddingTolerance_txt;
		private System.Windows.Forms.NumericUpDown tolerance_txt;
		private System.Windows.Forms.NumericUpDown partition_txt;
		private System.Windows.Forms.NumericUpDown headerOffset1_txt;
		private System.Windows.Forms.NumericUpDown headerOffset2_txt;
		private System.Windows.Forms.NumericUpDown blockMin_txt;
		private System.Windows.Forms.SaveFileDialog saveSettings;
		private System.Windows.Forms.OpenFileDialog loadSettings;
		/// <summary>
		/// Filled by XML_management.load in the order streamDivision, blockMax, blockMin,
		/// tolerance, paddingTolerance, partition, headerOffset1, headerOffset2, which puts
		/// blockMax before blockMin and matches the argument order of XML_management.create in
		/// save_btn_Click.
		/// </summary>
		private long[] appSettings = new long[8];
		
		/// <summary>
		/// These fields hold the constructor defaults and are not updated from the controls.
		/// resetForm() restores from them.
		/// </summary>
		private long streamDivision, blockMin, blockMax, tolerance, paddingTolerance, partition, headerOffset1, headerOffset2;
		private System.Windows.Forms.NumericUpDown blockMax_txt;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.SaveFileDialog saveLog;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label15;
		 
		/// <summary>
		/// readyToCompare copies the state checkFilesSelected last gave compare_btn. loading is
		/// true while code sets control values, so profileTamper leaves the profile name alone.
		/// </summary>
		private bool readyToCompare, loading;
		private System.Windows.Forms.GroupBox groupFolder;
		private System.Windows.Forms.TextBox textFolder;
		private System.Windows.Forms.Button folder_btn;
		private System.Windows.Forms.RadioButton radioFolder;
		private System.Windows.Forms.RadioButton radioFiles;
		
		private long[] padding = new long[2];
		private string version;
		private System.Windows.Forms.FolderBrowserDialog folderDialog1;
		private System.Windows.Forms.Button compare_btn;
		private System.Windows.Forms.Button clear_btn;
		private System.Windows.Forms.ProgressBar prog;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ProgressBar progOverall;
		private System.Windows.Forms.Button saveLog_btn;
		private System.Windows.Forms.SaveFileDialog saveScan;
		private System.Windows.Forms.RichTextBox scanWin;
		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.RichTextBox logWin;
		private System.Windows.Forms.Button saveScan_btn;
		private bool file1ready, file2ready, folderReady;
		
		public LoadForm()
		{
			version = "0.1b";
			this.Text = "Byte Compare v" + version;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// InitializeComponent has to run first, because every control used below is created
			// there.
			folderDialog1.ShowNewFolderButton = false;
			
			//set default settings
			streamDivision = 100;
			blockMax = 200;
			blockMin = 128;
			tolerance = 10;
			paddingTolerance = 20;
			partition = 3;
			headerOffset1 = 0x00;
			headerOffset2 = 0x00;
			
			// Each assignment fires a ValueChanged handler while loading is false, so profile_txt
			// becomes "<New Profile>"; resetProfile further down puts back the default label,
			// which is why it runs after these.
			streamDivision_txt.Value = streamDivision;
			blockMin_txt.Value = blockMin;
			blockMax_txt.Value = blockMax;
			tolerance_txt.Value = tolerance;
			paddingTolerance_txt.Value = paddingTolerance;
			partition_txt.Value = partition;
			headerOffset1_txt.Value = headerOffset1;
			headerOffset2_txt.Value = headerOffset2;
			
			resetForm();
			resetProfile();
			
			compare_btn.Enabled = false;
			saveScan_btn.Enabled = false;
			saveLog_btn.Enabled = false;
			clear_btn.Enabled = false;
			tab.Enabled = false;
			
			// Dialogs open in the directories saved by the last session's file and folder choices.
			open1.InitialDirectory = Settings.Default.lastPath1;
			open2.InitialDirectory = Settings.Default.lastPath2;
			folderDialog1.SelectedPath = Settings.Default.lastFolder1;
			
			// The designer leaves both radios unchecked, so this fires radioFiles_CheckedChanged,
			// which enables groupFiles, disables groupFolder and keeps compare disabled because no
			// file is ready yet.
			radioFiles.Checked = true;
			
		}
		
		private void writeToFile(string name)
{
			
			// The footer is appended to scanWin itself before its lines are written, and the
			// window's text is put back afterwards, so each saved file has one footer. The values
			// listed are the controls' current values, which may differ from what the scan used.
			string scan = scanWin.Text;
			scanWin.AppendText("\n\n" + "__________________________________" + "User Settings" + "\n\n");
			scanWin.AppendText("* Please note that user settings may have changed prior to scan. See 'Scan Settings' above for details. " + "\n\n");
			scanWin.AppendText("Profile           : " + profile_txt.Text + "\n\n");
			scanWin.AppendText("Number of Blocks  : " + streamDivision_txt.Value + "\n");
			scanWin.AppendText("Min Block Size    : " + blockMin_txt.Value + "\n");
			scanWin.AppendText("Max Block Size    : " + blockMax_txt.Value + "\n");
			scanWin.AppendText("Match Tolerance   : " + tolerance_txt.Value + "\n");
			scanWin.AppendText("Padding Tolerance : " + paddingTolerance_txt.Value + "\n");
			scanWin.AppendText("Number of Checks  : " + partition_txt.Value + "\n");
			scanWin.AppendText("Header 1 Offset   : " + headerOffset1_txt.Value + "\n");
			scanWin.AppendText("Header 2 Offset   : " + headerOffset2_txt.Value + "\n\n");
			
			scanWin.AppendText("\n" + "----- About -----------------------------------" + "\n\n");
			scanWin.AppendText("Scan report performed and generated by Byte Compare v" + version + "\n\n");
			scanWin.AppendText("www.bytecompare-tools.example" + "\n\n");
			scanWin.AppendText("EOF");
			
			try{
            StreamWriter o =
            File.CreateText(name);
            // Writing Lines one at a time ends each line with the platform newline, not the bare
            // "\n" the window holds.
            foreach(string n in scanWin.Lines)
           {
            o.WriteLine(n);
           }
          o.Close();
			}catch(Exception){
				MessageBox.Show("Scan file not written. Please check Read / Write privileges.");
			}
			scanWin.Text = scan;
        }
		
		private void resetProfile(){
			profile_txt.Text = "<Def. Profile>";
		}
		
		private void resetForm(){
			streamDivision_txt.Value = streamDivision;
			blockMin_txt.Value = blockMin;
			blockMax_txt.Value = blockMax;
			tolerance_txt.Value = tolerance;
			paddingTolerance_txt.Value = paddingTolerance;
			partition_txt.Value = partition;
			headerOffset1_txt.Value = headerOffset1;
			headerOffset2_txt.Value = headerOffset2;
		}
		
		
		/// <summary>
		/// FileOk fires inside ShowDialog, before file1_btn_Click sets file1ready, so this check
		/// sees the old flag; on a first selection it is the later check in file1_btn_Click that
		/// enables compare.
		/// </summary>
		private void open1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textBox1.Text = open1.FileName;
			checkFilesSelected();
		}

		private void open2_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textBox2.Text = open2.FileName;
			checkFilesSelected();
		}

		
		/// <summary>
		/// Example: both files chosen in files mode enables compare; a folder chosen earlier counts
		/// only while groupFolder is enabled, so in files mode with only one file picked compare
		/// stays disabled.
		/// </summary>
		private void checkFilesSelected(){
			if ((file1ready && file2ready && groupFiles.Enabled) || (folderReady && groupFolder.Enabled)){
					compare_btn.Enabled = true;
					readyToCompare = true;
				}else{
					compare_btn.Enabled = false;
					readyToCompare = false;
				}
		}
		
		private void file1_btn_Click(object sender, System.EventArgs e)
		{
			open1.InitialDirectory = Settings.Default.lastPath1;
			open1.Title = "Select the first file to compare";
			if(open1.ShowDialog() != DialogResult.Cancel){
				// Only the directory is stored, and Save writes it to user settings so the next
				// dialog and the next session start there.
				Settings.Default.lastPath1 = Path.GetDirectoryName(open1.FileName);
				Settings.Default.Save();
				file1ready = true;
				checkFilesSelected();
			}
			
		}
		
		private void file2_btn_Click(object sender, System.EventArgs e)
		{
			open2.InitialDirectory = Settings.Default.lastPath2;
			open2.Title = "Select the second file to compare";
			if(open2.ShowDialog() != DialogResult.Cancel){
				Settings.Default.lastPath2 = Path.GetDirectoryName(open2.FileName);
				Settings.Default.Save();
				file2ready = true;
				checkFilesSelected();
			}
			
		}
		
		private void folder_btn_Click(object sender, System.EventArgs e)
		{
			// Opening at the last folder; on accept the folder is saved, shown in textFolder and
			// counted as ready.
			folderDialog1.SelectedPath = Settings.Default.lastFolder1;
				if(folderDialog1.ShowDialog() != DialogResult.Cancel){
					folderReady = true;
					Settings.Default.lastFolder1 = folderDialog1.SelectedPath;
					Settings.Default.Save();
					textFolder.Text = Settings.Default.lastFolder1;
					checkFilesSelected();
				}
			
		}
		
		/// <summary>
		/// Returns the cached flag without rechecking the controls.
		/// </summary>
		public bool readyToGo(){
			return readyToCompare;
		}
		
		
		/// <summary>
		/// In folder mode N files give N(N-1)/2 pairs, so 4 files make 6 comparisons; pairs with
		/// equal hashes are skipped without using up a scan number.
		/// </summary>
		private void compare_btn_Click(object sender, System.EventArgs e)
		{
			
			logWin.AppendText("\n" + "----- Files Compared --------------------------" + "\n\n");
			
			string[] files;
				string pathX;
				string pathY;
				
				if(groupFolder.Enabled){
					
					//select files from folder
					// Only files at the top level of the folder are returned. The path comes from
					// the dialog, not from textFolder.
					files = Directory.GetFiles(folderDialog1.SelectedPath);
					
					for(int i = 0; i < files.Length; i++){
					
						// This check only filters the file list written to the log; the pair loop
						// below still uses every entry from GetFiles.
						if(File.Exists(files[i])){
							logWin.AppendText(Path.GetFileName(files[i]) + "\n");
						}
					}
					
				}else{
					
					//select files manually
					files = new string[2];
					files[0] = open1.FileName;
					files[1] = open2.FileName;
					
					// Identical content in manual mode aborts; clear_btn_Click wipes both windows,
					// including the header just written to logWin, and re-enables the inputs.
					if(DTHasher.GetMD5Hash(files[0]).ToUpper() == DTHasher.GetMD5Hash(files[1]).ToUpper()){
						MessageBox.Show("These files share the same MD5 Hash. Please select two distinct files.");
						clear_btn_Click(sender,e);
						return;
					}

					logWin.AppendText(Path.GetFileName(files[0]) + "\n");
					logWin.AppendText(Path.GetFileName(files[1]) + "\n");
				}
				logWin.AppendText("\n");
				logWin.AppendText("\n" + "----- Matches ---------------------------------" + "\n\n");
				
				// Inputs are locked for the whole run, so every pair uses the same control values;
				// the results tab is opened for viewing.
				groupSettings.Enabled = false;
				groupFiles.Enabled = false;
				groupFolder.Enabled = false;
				compare_btn.Enabled = false;
				radioFiles.Enabled = false;
				radioFolder.Enabled = false;
				tab.Enabled = true;
				
				// Scan numbers start at 1 and rise only for pairs that are actually compared.
				long index = 1;	
					
				for(int i = 0; i < files.Length; i++){
					
					pathX = files[i];
					
					for(int j = i + 1; j < files.Length; j++){
						
						pathY = files[j];

						// Hashes are recomputed for every pair, so a file in a folder of N files
						// is hashed N-1 times; upper-casing makes the hex comparison
						// case-insensitive.
						if(DTHasher.GetMD5Hash(files[i]).ToUpper() != DTHasher.GetMD5Hash(files[j]).ToUpper()){
							
							scanWin.AppendText("\n\n" + "__________________________________" + "Scan No. " + index + "\n\n");
							scanWin.AppendText("----- Scan Settings ---------------------------" + "\n\n");
							scanWin.AppendText("File paths: \n" + Path.GetDirectoryName(pathX) + "\n\n");
							scanWin.AppendText(Path.GetDirectoryName(pathY) + "\n\n");	
							
							string name1 = System.IO.Path.GetFileName(pathX);
							string name2 = System.IO.Path.GetFileName(pathY);
							
							
							// The object is not kept. Values are read from the controls at this
							// moment and cast from decimal to long; note the argument order puts
							// the header offsets before paddingTolerance and blockMax before
							// blockMin.
							new CompareImages((long)streamDivision_txt.Value, pathX, pathY, (long)headerOffset1_txt.Value, (long)headerOffset2_txt.Value, (long)paddingTolerance_txt.Value, (long)blockMax_txt.Value, (long)blockMin_txt.Value, (long)partition_txt.Value, (long)tolerance_txt.Value, scanWin, this, prog, name1, name2, logWin, index);
									
							index++;
							
						}
					}
				}
			
				MessageBox.Show("Scan complete.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				
				// Turns on the save and clear buttons; compare stays disabled until
				// clear_btn_Click.
				scanComplete();
				
		}
		
		public void scanComplete(){
			saveScan_btn.Enabled = true;
			saveLog_btn.Enabled = true;
			clear_btn.Enabled = true;
		}
		
		private void exit_btn_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Lets code that holds a reference to this form append text to scanWin.
		/// </summary>
		public void output(string s){
		 scanWin.AppendText(s);
		}
		
		private void saveLog_btn_Click(object sender, System.EventArgs e)
		{
			saveLog.Title = "log";
			saveLog.FileName = "New Log";
			// The folder is created first so the dialog's initial directory exists.
			dirCheck("Logs");
			saveLog.Filter = "*.txt|*.txt";
			saveLog.InitialDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Logs";
			
			if(saveLog.ShowDialog() != DialogResult.Cancel){
				writeLog(saveLog.FileName);
			}
		}
		
		private void saveScan_btn_Click_1(object sender, System.EventArgs e)
		{
			saveScan.Title = "scan";
			saveScan.FileName = "New Scan";
			//create directory
			dirCheck("Scans");
			saveScan.Filter = "*.txt|*.txt";
			saveScan.InitialDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Scans";
			
			if(saveScan.ShowDialog() != DialogResult.Cancel){
				writeToFile(saveScan.FileName);
			}
			
		}
		
		/// <summary>
		/// Copies logWin line by line with no footer, reporting any failure in a message box.
		/// </summary>
		private void writeLog(string name)
{
			
			try{
            StreamWriter o =
            File.CreateText(name);
            foreach(string n in logWin.Lines)
           {
            o.WriteLine(n);
           }
          o.Close();
			}catch(Exception){
				MessageBox.Show("Log file not written. Please check Read / Write privileges.");
			}
        }
		
		private void load_btn_Click(object sender, System.EventArgs e)
		{
			// Set before anything else so the eight Value assignments below do not replace the
			// name shown in profile_txt, which is passed to XML_management.load.
			loading = true;
			//detect if directory exists, if not create it.
			dirCheck("Profiles");
			
			loadSettings.Title = "Select Settings XML File";
			loadSettings.Filter = "*.xml|*.xml";
			loadSettings.InitialDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Profiles";
			loadSettings.FileName = "";
			if (loadSettings.ShowDialog() != DialogResult.Cancel){
				
				appSettings = XML_management.load(loadSettings.FileName,profile_txt);
				// Each value has to fit its control's range or the assignment throws; for example
				// tolerance_txt has Maximum 45, so a stored 50 fails at index 3.
				streamDivision_txt.Value = appSettings[0];
				blockMax_txt.Value = appSettings[1];
				blockMin_txt.Value = appSettings[2];
				tolerance_txt.Value = appSettings[3];
				paddingTolerance_txt.Value = appSettings[4];
				partition_txt.Value = appSettings[5];
				headerOffset1_txt.Value = appSettings[6];
				headerOffset2_txt.Value = appSettings[7];
				
			}
			loading = false;
			
		}
		
		/// <summary>
		/// Creates the folder next to the executable. An existing folder is not an error, and a
		/// folder that cannot be created, for want of rights too, is only reported on the console.
		/// </summary>
		private void dirCheck(string s){
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
			
			try {
				di.CreateSubdirectory(s);
			}
			
			catch (System.Exception) {
				Console.WriteLine("Error creating directory.");
			}	
		}
		
		
		
		private void save_btn_Click(object sender, System.EventArgs e)
		{
			dirCheck("Profiles");
			
			saveSettings.Filter = "*.xml|*.xml";
			saveSettings.InitialDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Profiles";
			saveSettings.FileName = "New Profile";
			if (saveSettings.ShowDialog() != DialogResult.Cancel){
				// Values are passed in the order load_btn_Click reads back as appSettings indices
				// 0 to 7.
				XML_management.create((long)streamDivision_txt.Value, (long)blockMax_txt.Value, (long)blockMin_txt.Value, (long)tolerance_txt.Value, (long)paddingTolerance_txt.Value, (long)partition_txt.Value, (long)headerOffset1_txt.Value, (long)headerOffset2_txt.Value, saveSettings.FileName, profile_txt);
			}
		}
		
		private void default_btn_Click(object sender, System.EventArgs e)
		{
			// With loading set, resetForm's assignments keep the default label that resetProfile
			// has just set.
			loading = true;
			resetProfile();
			resetForm();
			loading = false;
		}
		
		private void streamDivision_txt_ValueChanged(object sender, System.EventArgs e)
		{
			profileTamper();
		}
		
		private void blockMin_txt_ValueChanged(object sender, System.EventArgs e)
		{
			profileTamper();
		}
		
		private void tolerance_txt_ValueChanged(object sender, System.EventArgs e)
		{
			profileTamper();
		}
		
		private void paddingTolerance_txt_ValueChanged(object sender, System.EventArgs e)
		{
			profileTamper();
		}
		
		private void partition_txt_ValueChanged(object sender, System.EventArgs e)
		{
			profileTamper();
		}
		
		private void headerOffset1_txt_ValueChanged(object sender, System.EventArgs e)
		{
			profileTamper();
		}
		
		private void headerOffset2_txt_ValueChanged(object sender, System.EventArgs e)
		{
			profileTamper();
		}
		
		private void blockMax_txt_ValueChanged(object sender, System.EventArgs e)
		{
			profileTamper();
		}
		
		/// <summary>
		/// A settings change made by the user relabels the profile as "&lt;New Profile&gt;",
		/// showing that the values no longer match a saved file.
		/// </summary>
		private void profileTamper(){
			
			if(!loading){
				 profile_txt.Text = "<New Profile>";
			
			}
		}
		
		void clear_btn_Click(object sender, System.EventArgs e)
		{
			
			scanWin.ResetText();
			logWin.ResetText();
			
			saveScan_btn.Enabled = false;
			saveLog_btn.Enabled = false;
			groupSettings.Enabled = true;

			
			// Only the group matching the selected radio is enabled, and checkFilesSelected
			// depends on that; compare is then enabled directly, without rechecking the file
			// flags.
			if(radioFiles.Checked){
					groupFiles.Enabled = true;
				}else{
					groupFolder.Enabled = true;
				}
			
			clear_btn.Enabled = false;
			compare_btn.Enabled = true;
			radioFolder.Enabled = true;
			radioFiles.Enabled = true;
			tab.Enabled = false;
			
		}
		
		void radioFolder_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radios raise CheckedChanged on a switch, the checked one and the cleared one;
			// only the checked one swaps the groups, and both rerun checkFilesSelected.
			if(radioFolder.Checked){
			
				radioFiles.Checked = false;
				groupFiles.Enabled = false;
				groupFolder.Enabled = true;
			}
			checkFilesSelected();
		}
		
		void radioFiles_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioFiles.Checked){
				radioFolder.Checked = false;
				groupFolder.Enabled = false;
				groupFiles.Enabled = true;
			}
			checkFilesSelected();
		}
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Contained components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadForm));
			this.open1 = new System.Windows.Forms.OpenFileDialog();
			this.open2 = new System.Windows.Forms.OpenFileDialog();
			this.file1_btn = new System.Windows.Forms.Button();
			this.groupFiles = new System.Windows.Forms.GroupBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.file2_btn = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.default_btn = new System.Windows.Forms.Button();
			this.save_btn = new System.Windows.Forms.Button();
			this.load_btn = new System.Windows.Forms.Button();
			this.groupSettings = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.blockMax_txt = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.headerOffset2_txt = new System.Windows.Forms.NumericUpDown();
			this.headerOffset1_txt = new System.Windows.Forms.NumericUpDown();
			this.partition_txt = new System.Windows.Forms.NumericUpDown();
			this.paddingTolerance_txt = new System.Windows.Forms.NumericUpDown();
			this.tolerance_txt = new System.Windows.Forms.NumericUpDown();
			this.blockMin_txt = new System.Windows.Forms.NumericUpDown();
			this.streamDivision_txt = new System.Windows.Forms.NumericUpDown();
			this.profile_txt = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.MinSize = new System.Windows.Forms.Label();
			this.blocks_label = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.saveSettings = new System.Windows.Forms.SaveFileDialog();
			this.loadSettings = new System.Windows.Forms.OpenFileDialog();
			this.saveLog = new System.Windows.Forms.SaveFileDialog();
			this.groupFolder = new System.Windows.Forms.GroupBox();
			this.textFolder = new System.Windows.Forms.TextBox();
			this.folder_btn = new System.Windows.Forms.Button();
			this.radioFolder = new System.Windows.Forms.RadioButton();
			this.radioFiles = new System.Windows.Forms.RadioButton();
			this.folderDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.compare_btn = new System.Windows.Forms.Button();
			this.clear_btn = new System.Windows.Forms.Button();
			this.prog = new System.Windows.Forms.ProgressBar();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.saveScan_btn = new System.Windows.Forms.Button();
			this.progOverall = new System.Windows.Forms.ProgressBar();
			this.tab = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.scanWin = new System.Windows.Forms.RichTextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.logWin = new System.Windows.Forms.RichTextBox();
			this.saveLog_btn = new System.Windows.Forms.Button();
			this.saveScan = new System.Windows.Forms.SaveFileDialog();
			this.groupFiles.SuspendLayout();
			this.groupSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.blockMax_txt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerOffset2_txt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerOffset1_txt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.partition_txt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paddingTolerance_txt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tolerance_txt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.blockMin_txt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.streamDivision_txt)).BeginInit();
			this.groupFolder.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tab.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// open1
			// 
			this.open1.FileName = "open1";
			this.open1.FileOk += new System.ComponentModel.CancelEventHandler(this.open1_FileOk);
			// 
			// open2
			// 
			this.open2.FileName = "open2";
			this.open2.FileOk += new System.ComponentModel.CancelEventHandler(this.open2_FileOk);
			// 
			// file1_btn
			// 
			resources.ApplyResources(this.file1_btn, "file1_btn");
			this.file1_btn.Name = "file1_btn";
			this.file1_btn.UseVisualStyleBackColor = true;
			this.file1_btn.Click += new System.EventHandler(this.file1_btn_Click);
			// 
			// groupFiles
			// 
			this.groupFiles.Controls.Add(this.textBox2);
			this.groupFiles.Controls.Add(this.file2_btn);
			this.groupFiles.Controls.Add(this.textBox1);
			this.groupFiles.Controls.Add(this.file1_btn);
			resources.ApplyResources(this.groupFiles, "groupFiles");
			this.groupFiles.Name = "groupFiles";
			this.groupFiles.TabStop = false;
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			// 
			// file2_btn
			// 
			resources.ApplyResources(this.file2_btn, "file2_btn");
			this.file2_btn.Name = "file2_btn";
			this.file2_btn.UseVisualStyleBackColor = true;
			this.file2_btn.Click += new System.EventHandler(this.file2_btn_Click);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			// 
			// default_btn
			// 
			resources.ApplyResources(this.default_btn, "default_btn");
			this.default_btn.Name = "default_btn";
			this.default_btn.UseVisualStyleBackColor = true;
			this.default_btn.Click += new System.EventHandler(this.default_btn_Click);
			// 
			// save_btn
			// 
			resources.ApplyResources(this.save_btn, "save_btn");
			this.save_btn.Name = "save_btn";
			this.save_btn.UseVisualStyleBackColor = true;
			this.save_btn.Click += new System.EventHandler(this.save_btn_Click);
			// 
			// load_btn
			// 
			resources.ApplyResources(this.load_btn, "load_btn");
			this.load_btn.Name = "load_btn";
			this.load_btn.UseVisualStyleBackColor = true;
			this.load_btn.Click += new System.EventHandler(this.load_btn_Click);
			// 
			// groupSettings
			// 
			this.groupSettings.Controls.Add(this.label15);
			this.groupSettings.Controls.Add(this.label14);
			this.groupSettings.Controls.Add(this.label13);
			this.groupSettings.Controls.Add(this.blockMax_txt);
			this.groupSettings.Controls.Add(this.label12);
			this.groupSettings.Controls.Add(this.headerOffset2_txt);
			this.groupSettings.Controls.Add(this.headerOffset1_txt);
			this.groupSettings.Controls.Add(this.partition_txt);
			this.groupSettings.Controls.Add(this.paddingTolerance_txt);
			this.groupSettings.Controls.Add(this.save_btn);
			this.groupSettings.Controls.Add(this.tolerance_txt);
			this.groupSettings.Controls.Add(this.blockMin_txt);
			this.groupSettings.Controls.Add(this.streamDivision_txt);
			this.groupSettings.Controls.Add(this.profile_txt);
			this.groupSettings.Controls.Add(this.label11);
			this.groupSettings.Controls.Add(this.label10);
			this.groupSettings.Controls.Add(this.label9);
			this.groupSettings.Controls.Add(this.label8);
			this.groupSettings.Controls.Add(this.load_btn);
			this.groupSettings.Controls.Add(this.label4);
			this.groupSettings.Controls.Add(this.label5);
			this.groupSettings.Controls.Add(this.label6);
			this.groupSettings.Controls.Add(this.label7);
			this.groupSettings.Controls.Add(this.label2);
			this.groupSettings.Controls.Add(this.label3);
			this.groupSettings.Controls.Add(this.MinSize);
			this.groupSettings.Controls.Add(this.blocks_label);
			this.groupSettings.Controls.Add(this.default_btn);
			resources.ApplyResources(this.groupSettings, "groupSettings");
			this.groupSettings.Name = "groupSettings";
			this.groupSettings.TabStop = false;
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.ForeColor = System.Drawing.Color.DimGray;
			this.label15.Name = "label15";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.ForeColor = System.Drawing.Color.DimGray;
			this.label14.Name = "label14";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.ForeColor = System.Drawing.Color.DimGray;
			this.label13.Name = "label13";
			// 
			// blockMax_txt
			// 
			resources.ApplyResources(this.blockMax_txt, "blockMax_txt");
			this.blockMax_txt.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.blockMax_txt.Name = "blockMax_txt";
			this.blockMax_txt.ValueChanged += new System.EventHandler(this.blockMax_txt_ValueChanged);
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// headerOffset2_txt
			// 
			resources.ApplyResources(this.headerOffset2_txt, "headerOffset2_txt");
			this.headerOffset2_txt.Maximum = new decimal(new int[] {
									9999,
									0,
									0,
									0});
			this.headerOffset2_txt.Name = "headerOffset2_txt";
			this.headerOffset2_txt.ValueChanged += new System.EventHandler(this.headerOffset2_txt_ValueChanged);
			// 
			// headerOffset1_txt
			// 
			resources.ApplyResources(this.headerOffset1_txt, "headerOffset1_txt");
			this.headerOffset1_txt.Maximum = new decimal(new int[] {
									9999,
									0,
									0,
									0});
			this.headerOffset1_txt.Name = "headerOffset1_txt";
			this.headerOffset1_txt.ValueChanged += new System.EventHandler(this.headerOffset1_txt_ValueChanged);
			// 
			// partition_txt
			// 
			resources.ApplyResources(this.partition_txt, "partition_txt");
			this.partition_txt.Name = "partition_txt";
			this.partition_txt.ValueChanged += new System.EventHandler(this.partition_txt_ValueChanged);
			// 
			// paddingTolerance_txt
			// 
			resources.ApplyResources(this.paddingTolerance_txt, "paddingTolerance_txt");
			this.paddingTolerance_txt.Name = "paddingTolerance_txt";
			this.paddingTolerance_txt.ValueChanged += new System.EventHandler(this.paddingTolerance_txt_ValueChanged);
			// 
			// tolerance_txt
			// 
			resources.ApplyResources(this.tolerance_txt, "tolerance_txt");
			this.tolerance_txt.Maximum = new decimal(new int[] {
									45,
									0,
									0,
									0});
			this.tolerance_txt.Name = "tolerance_txt";
			this.tolerance_txt.ValueChanged += new System.EventHandler(this.tolerance_txt_ValueChanged);
			// 
			// blockMin_txt
			// 
			resources.ApplyResources(this.blockMin_txt, "blockMin_txt");
			this.blockMin_txt.Maximum = new decimal(new int[] {
									9999,
									0,
									0,
									0});
			this.blockMin_txt.Name = "blockMin_txt";
			this.blockMin_txt.ValueChanged += new System.EventHandler(this.blockMin_txt_ValueChanged);
			// 
			// streamDivision_txt
			// 
			resources.ApplyResources(this.streamDivision_txt, "streamDivision_txt");
			this.streamDivision_txt.Maximum = new decimal(new int[] {
									9999,
									0,
									0,
									0});
			this.streamDivision_txt.Name = "streamDivision_txt";
			this.streamDivision_txt.ValueChanged += new System.EventHandler(this.streamDivision_txt_ValueChanged);
			// 
			// profile_txt
			// 
			this.profile_txt.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.profile_txt, "profile_txt");
			this.profile_txt.Name = "profile_txt";
			this.profile_txt.ReadOnly = true;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.ForeColor = System.Drawing.Color.DimGray;
			this.label11.Name = "label11";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.ForeColor = System.Drawing.Color.DimGray;
			this.label10.Name = "label10";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.Color.DimGray;
			this.label9.Name = "label9";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.ForeColor = System.Drawing.Color.DimGray;
			this.label8.Name = "label8";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.Color.DimGray;
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// MinSize
			// 
			resources.ApplyResources(this.MinSize, "MinSize");
			this.MinSize.Name = "MinSize";
			// 
			// blocks_label
			// 
			resources.ApplyResources(this.blocks_label, "blocks_label");
			this.blocks_label.Name = "blocks_label";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.label1.Name = "label1";
			// 
			// loadSettings
			// 
			this.loadSettings.FileName = "loadSettings";
			// 
			// groupFolder
			// 
			this.groupFolder.Controls.Add(this.textFolder);
			this.groupFolder.Controls.Add(this.folder_btn);
			resources.ApplyResources(this.groupFolder, "groupFolder");
			this.groupFolder.Name = "groupFolder";
			this.groupFolder.TabStop = false;
			// 
			// textFolder
			// 
			this.textFolder.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textFolder, "textFolder");
			this.textFolder.Name = "textFolder";
			this.textFolder.ReadOnly = true;
			// 
			// folder_btn
			// 
			resources.ApplyResources(this.folder_btn, "folder_btn");
			this.folder_btn.Name = "folder_btn";
			this.folder_btn.UseVisualStyleBackColor = true;
			this.folder_btn.Click += new System.EventHandler(this.folder_btn_Click);
			// 
			// radioFolder
			// 
			resources.ApplyResources(this.radioFolder, "radioFolder");
			this.radioFolder.Name = "radioFolder";
			this.radioFolder.TabStop = true;
			this.radioFolder.UseVisualStyleBackColor = true;
			this.radioFolder.CheckedChanged += new System.EventHandler(this.radioFolder_CheckedChanged);
			// 
			// radioFiles
			// 
			resources.ApplyResources(this.radioFiles, "radioFiles");
			this.radioFiles.Name = "radioFiles";
			this.radioFiles.TabStop = true;
			this.radioFiles.UseVisualStyleBackColor = true;
			this.radioFiles.CheckedChanged += new System.EventHandler(this.radioFiles_CheckedChanged);
			// 
			// compare_btn
			// 
			resources.ApplyResources(this.compare_btn, "compare_btn");
			this.compare_btn.Name = "compare_btn";
			this.compare_btn.UseVisualStyleBackColor = true;
			this.compare_btn.Click += new System.EventHandler(this.compare_btn_Click);
			// 
			// clear_btn
			// 
			resources.ApplyResources(this.clear_btn, "clear_btn");
			this.clear_btn.Name = "clear_btn";
			this.clear_btn.UseVisualStyleBackColor = true;
			this.clear_btn.Click += new System.EventHandler(this.clear_btn_Click);
			// 
			// prog
			// 
			this.prog.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			resources.ApplyResources(this.prog, "prog");
			this.prog.Name = "prog";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.saveScan_btn);
			this.groupBox3.Controls.Add(this.progOverall);
			this.groupBox3.Controls.Add(this.prog);
			this.groupBox3.Controls.Add(this.tab);
			this.groupBox3.Controls.Add(this.saveLog_btn);
			this.groupBox3.Controls.Add(this.clear_btn);
			this.groupBox3.Controls.Add(this.compare_btn);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// saveScan_btn
			// 
			resources.ApplyResources(this.saveScan_btn, "saveScan_btn");
			this.saveScan_btn.Name = "saveScan_btn";
			this.saveScan_btn.UseVisualStyleBackColor = true;
			this.saveScan_btn.Click += new System.EventHandler(this.saveScan_btn_Click_1);
			// 
			// progOverall
			// 
			this.progOverall.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			resources.ApplyResources(this.progOverall, "progOverall");
			this.progOverall.Name = "progOverall";
			// 
			// tab
			// 
			this.tab.Controls.Add(this.tabPage1);
			this.tab.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tab, "tab");
			this.tab.Name = "tab";
			this.tab.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.scanWin);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// scanWin
			// 
			this.scanWin.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.scanWin, "scanWin");
			this.scanWin.Name = "scanWin";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.logWin);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// logWin
			// 
			this.logWin.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.logWin, "logWin");
			this.logWin.Name = "logWin";
			// 
			// saveLog_btn
			// 
			resources.ApplyResources(this.saveLog_btn, "saveLog_btn");
			this.saveLog_btn.Name = "saveLog_btn";
			this.saveLog_btn.UseVisualStyleBackColor = true;
			this.saveLog_btn.Click += new System.EventHandler(this.saveLog_btn_Click);
			// 
			// LoadForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.radioFolder);
			this.Controls.Add(this.radioFiles);
			this.Controls.Add(this.groupFolder);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupSettings);
			this.Controls.Add(this.groupFiles);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "LoadForm";
			this.groupFiles.ResumeLayout(false);
			this.groupFiles.PerformLayout();
			this.groupSettings.ResumeLayout(false);
			this.groupSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.blockMax_txt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerOffset2_txt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerOffset1_txt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.partition_txt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paddingTolerance_txt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tolerance_txt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.blockMin_txt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.streamDivision_txt)).EndInit();
			this.groupFolder.ResumeLayout(false);
			this.groupFolder.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.tab.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
