/*
 * Hosts a four-step wizard that converts between the .xml project format and the .pxp format,
 * showing one of four same-sized panels at a time and passing file parsing and conversion to
 * MspConverter. Control moves through mStage: btnNext_Click and btnPrev_Click change the stage,
 * then SetupPanels shows the matching panel and calls SetStep and SetButtons to refresh the side
 * step labels and the navigation buttons. The direction picked on the first page fixes
 * mConversion, which then decides the dialog filters, the derived output extension and whether the
 * options page is visited. For the .xml-to-.pxp direction the source is parsed once when leaving
 * the file page and cached, so the slider previews can be recomputed without reading the file
 * again. Slider values and the last input path are written to the config store as they change and
 * are read back on load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MspTool
{
    /// <summary>
    /// MainForm is the main form for the Swiftlight / MSP Converter.  On activation
    /// it invokes a Wizard inside the Form, which involves a number of state transitions.
    /// This class is not responsible for state validation - that is left to the MspConverter class.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Wizard pages in visiting order. The navigation handlers step by adding or subtracting 1,
        /// so the declaration order and the zero start must match the page flow. Summary1 is the
        /// confirmation page and Summary2 shows the result on the same panel.
        /// </summary>
        enum eWizardStage
        {
            Welcome = 0,
            Filenames,
            ImportOptions,
            Summary1,
            Summary2
        }

        /// <summary>
        /// Conversion direction chosen on the welcome page. Until then the field holds its default,
        /// MSPtoPXP, because that is the first member.
        /// </summary>
        enum eConversion
        {
            MSPtoPXP,
            PXPtoMSP
        }

        private System.Windows.Forms.TextBox txtInputFile;
        private System.Windows.Forms.Button cmdOpenFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlFilenames;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlWelcome;
        private System.Windows.Forms.RadioButton rbPXPtoMSP;
        private System.Windows.Forms.RadioButton rbMSPtoPXP;
        private System.Windows.Forms.OpenFileDialog mOpenFileDialog;
        private System.Windows.Forms.SaveFileDialog mSaveFileDialog;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlImportOptions;
        private System.Windows.Forms.TrackBar tbIdentationEvents;
        private System.Windows.Forms.TrackBar tbIdentationIgnore;
        private System.Windows.Forms.Label lblEventIndent;
        private System.Windows.Forms.Label lblIgnoreIndent;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblProjectExportInstructions;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblStepConversion;
        private System.Windows.Forms.Label lblStepFiles;
        private System.Windows.Forms.Label lblStepOptions;
        private System.Windows.Forms.Label lblStepConfirm;
        private System.Windows.Forms.Label lblPreviewEvents;
        private System.Windows.Forms.Label lblSlidersValidation;
        private System.Windows.Forms.Button btnAgain;
        private System.Windows.Forms.TextBox txtOutputFile;
        private System.Windows.Forms.Button cmdSaveFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblThresholdLimitsText;
        private System.Windows.Forms.Label lblEventSliderText;
        private System.Windows.Forms.Label lblAGSliderText;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Key in the MspConverter section that holds the last input box text, used to seed the
        /// file dialogs.
        /// </summary>
        private const string RK_INITIAL_DIRECTORY = "InitialDirectory";
        /// <summary>
        /// Parsed source project, cached when leaving the file page in the .xml-to-.pxp direction.
        /// UpdateImportPreviews reads it, and it is reset to null by a failed load or by
        /// btnAgain_Click.
        /// </summary>
        private TalraBex.DataFormatConverters.MSProject.Project mStoredMspProject = null;
        /// <summary>
        /// Path the cached project was read from. It is handed to the converter together with the
        /// project when previews are computed.
        /// </summary>
        private string mStoredMspFilename = null;
        /// <summary>
        /// Current page. Each handler that changes it ends by calling SetupPanels, so the visible
        /// panel follows it.
        /// </summary>
        private eWizardStage mStage = eWizardStage.Welcome;
        private eConversion mConversion;
        /// <summary>
        /// Outcome of the last RunConversion. On Summary2, Previous is enabled only while this is
        /// false.
        /// </summary>
        private bool mConversionSucceeded = false;

        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.txtInputFile = new System.Windows.Forms.TextBox();
            this.cmdOpenFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFilenames = new System.Windows.Forms.Panel();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdSaveFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.btnAgain = new System.Windows.Forms.Button();
            this.lblSummary = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStepConfirm = new System.Windows.Forms.Label();
            this.lblStepOptions = new System.Windows.Forms.Label();
            this.lblStepFiles = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblStepConversion = new System.Windows.Forms.Label();
            this.pnlWelcome = new System.Windows.Forms.Panel();
            this.lblProjectExportInstructions = new System.Windows.Forms.Label();
            this.rbMSPtoPXP = new System.Windows.Forms.RadioButton();
            this.rbPXPtoMSP = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.mOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnlImportOptions = new System.Windows.Forms.Panel();
            this.lblSlidersValidation = new System.Windows.Forms.Label();
            this.lblPreviewEvents = new System.Windows.Forms.Label();
            this.lblThresholdLimitsText = new System.Windows.Forms.Label();
            this.lblEventSliderText = new System.Windows.Forms.Label();
            this.lblAGSliderText = new System.Windows.Forms.Label();
            this.lblIgnoreIndent = new System.Windows.Forms.Label();
            this.lblEventIndent = new System.Windows.Forms.Label();
            this.tbIdentationIgnore = new System.Windows.Forms.TrackBar();
            this.tbIdentationEvents = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlFilenames.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlWelcome.SuspendLayout();
            this.pnlImportOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbIdentationIgnore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIdentationEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // txtInputFile
            // 
            this.txtInputFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtInputFile.Location = new System.Drawing.Point(80, 152);
            this.txtInputFile.Name = "txtInputFile";
            this.txtInputFile.ReadOnly = true;
            this.txtInputFile.Size = new System.Drawing.Size(392, 22);
            this.txtInputFile.TabIndex = 10;
            this.txtInputFile.Text = "";
            this.txtInputFile.TextChanged += new System.EventHandler(this.txtInputFile_TextChanged);
            this.txtInputFile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtInputFile_KeyUp);
            // 
            // cmdOpenFile
            // 
            this.cmdOpenFile.Location = new System.Drawing.Point(480, 152);
            this.cmdOpenFile.Name = "cmdOpenFile";
            this.cmdOpenFile.Size = new System.Drawing.Size(32, 24);
            this.cmdOpenFile.TabIndex = 11;
            this.cmdOpenFile.Text = "...";
            this.cmdOpenFile.Click += new System.EventHandler(this.cmdOpenFile_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(32, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "From:";
            // 
            // pnlFilenames
            // 
            this.pnlFilenames.Controls.Add(this.txtOutputFile);
            this.pnlFilenames.Controls.Add(this.cmdSaveFile);
            this.pnlFilenames.Controls.Add(this.label2);
            this.pnlFilenames.Controls.Add(this.label4);
            this.pnlFilenames.Controls.Add(this.txtInputFile);
            this.pnlFilenames.Controls.Add(this.cmdOpenFile);
            this.pnlFilenames.Controls.Add(this.label1);
            this.pnlFilenames.Location = new System.Drawing.Point(128, 8);
            this.pnlFilenames.Name = "pnlFilenames";
            this.pnlFilenames.Size = new System.Drawing.Size(536, 320);
            this.pnlFilenames.TabIndex = 4;
            this.pnlFilenames.Visible = false;
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtOutputFile.Location = new System.Drawing.Point(80, 184);
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.Size = new System.Drawing.Size(392, 22);
            this.txtOutputFile.TabIndex = 23;
            this.txtOutputFile.Text = "";
            this.txtOutputFile.TextChanged += new System.EventHandler(this.txtOutputFile_TextChanged);
            // 
            // cmdSaveFile
            // 
            this.cmdSaveFile.Location = new System.Drawing.Point(480, 184);
            this.cmdSaveFile.Name = "cmdSaveFile";
            this.cmdSaveFile.Size = new System.Drawing.Size(32, 24);
            this.cmdSaveFile.TabIndex = 24;
            this.cmdSaveFile.Text = "...";
            this.cmdSaveFile.Click += new System.EventHandler(this.cmdSaveFile_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(32, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 22;
            this.label2.Text = "To:";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.Location = new System.Drawing.Point(32, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(480, 28);
            this.label4.TabIndex = 8;
            this.label4.Text = "Please select the source and target files.";
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(568, 336);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 32);
            this.btnNext.TabIndex = 100;
            this.btnNext.Text = "&Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Enabled = false;
            this.btnPrev.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPrev.Location = new System.Drawing.Point(464, 336);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(96, 32);
            this.btnPrev.TabIndex = 99;
            this.btnPrev.Text = "< &Previous";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.btnAgain);
            this.pnlSummary.Controls.Add(this.lblSummary);
            this.pnlSummary.Location = new System.Drawing.Point(128, 8);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(536, 320);
            this.pnlSummary.TabIndex = 7;
            // 
            // btnAgain
            // 
            this.btnAgain.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAgain.Location = new System.Drawing.Point(192, 240);
            this.btnAgain.Name = "btnAgain";
            this.btnAgain.Size = new System.Drawing.Size(136, 32);
            this.btnAgain.TabIndex = 50;
            this.btnAgain.Text = "Convert &Another";
            this.btnAgain.Visible = false;
            this.btnAgain.Click += new System.EventHandler(this.btnAgain_Click);
            // 
            // lblSummary
            // 
            this.lblSummary.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSummary.Location = new System.Drawing.Point(32, 40);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(480, 256);
            this.lblSummary.TabIndex = 0;
            this.lblSummary.Text = "lblSummary";
            this.lblSummary.Click += new System.EventHandler(this.lblSummary_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.lblStepConfirm);
            this.panel1.Controls.Add(this.lblStepOptions);
            this.panel1.Controls.Add(this.lblStepFiles);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblStepConversion);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 376);
            this.panel1.TabIndex = 8;
            // 
            // lblStepConfirm
            // 
            this.lblStepConfirm.Location = new System.Drawing.Point(8, 264);
            this.lblStepConfirm.Name = "lblStepConfirm";
            this.lblStepConfirm.Size = new System.Drawing.Size(96, 16);
            this.lblStepConfirm.TabIndex = 104;
            this.lblStepConfirm.Text = "4. Confirm";
            // 
            // lblStepOptions
            // 
            this.lblStepOptions.Location = new System.Drawing.Point(8, 240);
            this.lblStepOptions.Name = "lblStepOptions";
            this.lblStepOptions.Size = new System.Drawing.Size(96, 16);
            this.lblStepOptions.TabIndex = 103;
            this.lblStepOptions.Text = "3. Options";
            // 
            // lblStepFiles
            // 
            this.lblStepFiles.Location = new System.Drawing.Point(8, 216);
            this.lblStepFiles.Name = "lblStepFiles";
            this.lblStepFiles.Size = new System.Drawing.Size(96, 16);
            this.lblStepFiles.TabIndex = 102;
            this.lblStepFiles.Text = "2. Specify files";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(88, 88);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label12.Location = new System.Drawing.Point(0, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 48);
            this.label12.TabIndex = 101;
            this.label12.Text = "Swiftlight - MS Project Converter";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Location = new System.Drawing.Point(112, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(8, 376);
            this.panel2.TabIndex = 101;
            // 
            // lblStepConversion
            // 
            this.lblStepConversion.Location = new System.Drawing.Point(8, 192);
            this.lblStepConversion.Name = "lblStepConversion";
            this.lblStepConversion.Size = new System.Drawing.Size(96, 16);
            this.lblStepConversion.TabIndex = 101;
            this.lblStepConversion.Text = "1. Conversion";
            // 
            // pnlWelcome
            // 
            this.pnlWelcome.Controls.Add(this.lblProjectExportInstructions);
            this.pnlWelcome.Controls.Add(this.rbMSPtoPXP);
            this.pnlWelcome.Controls.Add(this.rbPXPtoMSP);
            this.pnlWelcome.Controls.Add(this.label3);
            this.pnlWelcome.Location = new System.Drawing.Point(128, 8);
            this.pnlWelcome.Name = "pnlWelcome";
            this.pnlWelcome.Size = new System.Drawing.Size(536, 320);
            this.pnlWelcome.TabIndex = 9;
            // 
            // lblProjectExportInstructions
            // 
            this.lblProjectExportInstructions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblProjectExportInstructions.Location = new System.Drawing.Point(32, 224);
            this.lblProjectExportInstructions.Name = "lblProjectExportInstructions";
            this.lblProjectExportInstructions.Size = new System.Drawing.Size(472, 80);
            this.lblProjectExportInstructions.TabIndex = 3;
            this.lblProjectExportInstructions.Text = "Note: MS Project files need to be saved as XML files before they can be converted" +
                " into Swiftlight™. To save an MS Project file in XML, open up your file and choos" +
                "e \"Save As\" from the File menu. In the \'Save As\' dialog, select \'XML Format (*.x" +
                "ml)\' from the \'Save as type\' dropdown. Click \'Save\'.";
            this.lblProjectExportInstructions.Visible = false;
            // 
            // rbMSPtoPXP
            // 
            this.rbMSPtoPXP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbMSPtoPXP.Location = new System.Drawing.Point(120, 160);
            this.rbMSPtoPXP.Name = "rbMSPtoPXP";
            this.rbMSPtoPXP.Size = new System.Drawing.Size(296, 24);
            this.rbMSPtoPXP.TabIndex = 2;
            this.rbMSPtoPXP.Text = "MS Project (.xml) to Swiftlight (.pxp)";
            this.rbMSPtoPXP.CheckedChanged += new System.EventHandler(this.rbMSPtoPXP_CheckedChanged);
            // 
            // rbPXPtoMSP
            // 
            this.rbPXPtoMSP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rbPXPtoMSP.Location = new System.Drawing.Point(120, 128);
            this.rbPXPtoMSP.Name = "rbPXPtoMSP";
            this.rbPXPtoMSP.Size = new System.Drawing.Size(296, 24);
            this.rbPXPtoMSP.TabIndex = 1;
            this.rbPXPtoMSP.Text = "Swiftlight (.pxp) to MS Project (.xml)";
            this.rbPXPtoMSP.CheckedChanged += new System.EventHandler(this.rbPXPtoMSP_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(32, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(472, 32);
            this.label3.TabIndex = 0;
            this.label3.Text = "Welcome to the Swiftlight - MS Project Converter. Please select the conversion yo" +
                "u wish to perform:";
            // 
            // mOpenFileDialog
            // 
            this.mOpenFileDialog.Title = "Select a Source File";
            // 
            // mSaveFileDialog
            // 
            this.mSaveFileDialog.Title = "Select a Target File";
            // 
            // pnlImportOptions
            // 
            this.pnlImportOptions.Controls.Add(this.lblSlidersValidation);
            this.pnlImportOptions.Controls.Add(this.lblPreviewEvents);
            this.pnlImportOptions.Controls.Add(this.lblThresholdLimitsText);
            this.pnlImportOptions.Controls.Add(this.lblEventSliderText);
            this.pnlImportOptions.Controls.Add(this.lblAGSliderText);
            this.pnlImportOptions.Controls.Add(this.lblIgnoreIndent);
            this.pnlImportOptions.Controls.Add(this.lblEventIndent);
            this.pnlImportOptions.Controls.Add(this.tbIdentationIgnore);
            this.pnlImportOptions.Controls.Add(this.tbIdentationEvents);
            this.pnlImportOptions.Controls.Add(this.label6);
            this.pnlImportOptions.Location = new System.Drawing.Point(128, 8);
            this.pnlImportOptions.Name = "pnlImportOptions";
            this.pnlImportOptions.Size = new System.Drawing.Size(536, 320);
            this.pnlImportOptions.TabIndex = 1;
            this.pnlImportOptions.Visible = false;
            // 
            // lblSlidersValidation
            // 
            this.lblSlidersValidation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSlidersValidation.ForeColor = System.Drawing.Color.Red;
            this.lblSlidersValidation.Location = new System.Drawing.Point(32, 296);
            this.lblSlidersValidation.Name = "lblSlidersValidation";
            this.lblSlidersValidation.Size = new System.Drawing.Size(480, 16);
            this.lblSlidersValidation.TabIndex = 12;
            this.lblSlidersValidation.Text = "Validation message here.";
            // 
            // lblPreviewEvents
            // 
            this.lblPreviewEvents.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPreviewEvents.Location = new System.Drawing.Point(32, 240);
            this.lblPreviewEvents.Name = "lblPreviewEvents";
            this.lblPreviewEvents.Size = new System.Drawing.Size(480, 16);
            this.lblPreviewEvents.TabIndex = 11;
            this.lblPreviewEvents.Text = "[numbers of events/activity groups created]";
            // 
            // lblThresholdLimitsText
            // 
            this.lblThresholdLimitsText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblThresholdLimitsText.Location = new System.Drawing.Point(32, 264);
            this.lblThresholdLimitsText.Name = "lblThresholdLimitsText";
            this.lblThresholdLimitsText.Size = new System.Drawing.Size(480, 32);
            this.lblThresholdLimitsText.TabIndex = 8;
            this.lblThresholdLimitsText.Text = "Tasks indented deeper than these thresholds will be ignored.";
            this.lblThresholdLimitsText.Click += new System.EventHandler(this.lblThresholdLimitsText_Click);
            // 
            // lblEventSliderText
            // 
            this.lblEventSliderText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblEventSliderText.Location = new System.Drawing.Point(224, 192);
            this.lblEventSliderText.Name = "lblEventSliderText";
            this.lblEventSliderText.Size = new System.Drawing.Size(288, 32);
            this.lblEventSliderText.TabIndex = 7;
            this.lblEventSliderText.Text = "[MS Project tasks at this level of indentation or less will become Events.]";
            // 
            // lblAGSliderText
            // 
            this.lblAGSliderText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAGSliderText.Location = new System.Drawing.Point(224, 152);
            this.lblAGSliderText.Name = "lblAGSliderText";
            this.lblAGSliderText.Size = new System.Drawing.Size(288, 32);
            this.lblAGSliderText.TabIndex = 6;
            this.lblAGSliderText.Text = "[MS Project tasks at this level of indentation or less will become Activity Group" +
                "s.]";
            this.lblAGSliderText.Click += new System.EventHandler(this.label10_Click);
            // 
            // lblIgnoreIndent
            // 
            this.lblIgnoreIndent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblIgnoreIndent.Location = new System.Drawing.Point(32, 192);
            this.lblIgnoreIndent.Name = "lblIgnoreIndent";
            this.lblIgnoreIndent.Size = new System.Drawing.Size(24, 23);
            this.lblIgnoreIndent.TabIndex = 5;
            this.lblIgnoreIndent.Text = "2";
            // 
            // lblEventIndent
            // 
            this.lblEventIndent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblEventIndent.Location = new System.Drawing.Point(32, 152);
            this.lblEventIndent.Name = "lblEventIndent";
            this.lblEventIndent.Size = new System.Drawing.Size(24, 23);
            this.lblEventIndent.TabIndex = 4;
            this.lblEventIndent.Text = "1";
            // 
            // tbIdentationIgnore
            // 
            this.tbIdentationIgnore.Location = new System.Drawing.Point(56, 192);
            this.tbIdentationIgnore.Minimum = 1;
            this.tbIdentationIgnore.Name = "tbIdentationIgnore";
            this.tbIdentationIgnore.Size = new System.Drawing.Size(160, 45);
            this.tbIdentationIgnore.TabIndex = 2;
            this.tbIdentationIgnore.Value = 2;
            this.tbIdentationIgnore.ValueChanged += new System.EventHandler(this.tbIdentationIgnore_ValueChanged);
            this.tbIdentationIgnore.Scroll += new System.EventHandler(this.tbIdentationIgnore_Scroll);
            // 
            // tbIdentationEvents
            // 
            this.tbIdentationEvents.Location = new System.Drawing.Point(56, 152);
            this.tbIdentationEvents.Minimum = 1;
            this.tbIdentationEvents.Name = "tbIdentationEvents";
            this.tbIdentationEvents.Size = new System.Drawing.Size(160, 45);
            this.tbIdentationEvents.TabIndex = 1;
            this.tbIdentationEvents.Value = 1;
            this.tbIdentationEvents.ValueChanged += new System.EventHandler(this.tbIdentationEvents_ValueChanged);
            this.tbIdentationEvents.Scroll += new System.EventHandler(this.tbIdentationEvents_Scroll);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(32, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(480, 104);
            this.label6.TabIndex = 9;
            this.label6.Text = @"Use the controls to select how much detail from your MS Project plan you want to convert into Swiftlight™. Select indentation levels to determine whether your MS Project tasks will get converted to Swiftlight™ Activity Groups or Events (an Event is an Action or a Milestone), or not converted at all. If you are unsure what to do, we recommend that you leave the default values selected. If you find indented tasks missing in your Swiftlight™ file, try increasing the values below.";
            // 
            // MainForm
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(670, 374);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pnlImportOptions);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlFilenames);
            this.Controls.Add(this.pnlWelcome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Swiftlight - MS Project Converter";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlFilenames.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlWelcome.ResumeLayout(false);
            this.pnlImportOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbIdentationIgnore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIdentationEvents)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() 
        {
            // Runs the message loop until the form closes. The STAThread attribute above gives the
            // thread the apartment model that the common file dialogs need.
            Application.Run(new MainForm());
        }

        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Replaces every control's designer font with one shared 9 pt Segoe UI font. This must
            // happen before RestoreOptionsFromRegistry fills the input box, because
            // txtInputFile_TextChanged measures the text with the box's font.
            Font windowsGlobalFamily = new Font("Segoe UI", 9.0F, System.Drawing.FontStyle.Regular);
            this.SetFonts(this.Controls, windowsGlobalFamily);
            RestoreOptionsFromRegistry();
            // The designer leaves both pnlWelcome and pnlSummary visible, so the stage is set
            // explicitly and SetupPanels then hides all but the welcome panel.
            mStage = eWizardStage.Welcome;
            SetupPanels();
        }

        /// <summary>
        /// Overload for the form's own collection. It sets the font on each top-level control, then
        /// descends through the Control overload into nested containers such as the panels.
        /// </summary>
        private void SetFonts(System.Windows.Forms.Form.ControlCollection xiControls, Font xiFont)
        {
            foreach (System.Windows.Forms.Control c in xiControls)
            {
                c.Font = xiFont;

                if (c.Controls.Count > 0)
                {
                    SetFonts(c.Controls, xiFont);
                }
            }
        }

        /// <summary>
        /// Depth-first recursive walk that gives every control at every level the same Font
        /// instance.
        /// </summary>
        private void SetFonts(System.Windows.Forms.Control.ControlCollection xiControls, Font xiFont)
        {
            foreach (System.Windows.Forms.Control c in xiControls)
            {
                c.Font = xiFont;

                if (c.Controls.Count > 0)
                {
                    SetFonts(c.Controls, xiFont);
                }
            }
        }

        /// <summary>
        /// Sets the option sliders to their stored levels, and stores the initial directory.
        /// </summary>
        private void RestoreOptionsFromRegistry()
        {
            // Reads the two slider positions, falling back to 1 and 2 to match the designer
            // defaults. The EventThreshold key feeds tbIdentationEvents and IgnoreThreshold feeds
            // tbIdentationIgnore, the same pairing that SaveOptionsToRegistry writes.
            int aAGthreshold = TalraBex.ConfigLibrary.Config.Instance.ReadInt("EventThreshold", "MspConverter", 1);
            int aEventThreshold = TalraBex.ConfigLibrary.Config.Instance.ReadInt("IgnoreThreshold", "MspConverter", 2);
            // Falls back to the user's Personal (documents) folder when no path has been stored.
            string aInitialDirectory = TalraBex.ConfigLibrary.Config.Instance.ReadString(RK_INITIAL_DIRECTORY, "MspConverter", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), false);

            // Clamps the stored values into each slider's range. Minimum is 1 and Maximum is left
            // at the TrackBar default of 10, and assigning an out-of-range Value to a TrackBar
            // throws. For example, a stored 15 becomes 10 and a stored 0 becomes 1.
            aAGthreshold = Math.Max(aAGthreshold, this.tbIdentationEvents.Minimum);
            aAGthreshold = Math.Min(aAGthreshold, this.tbIdentationEvents.Maximum);
            aEventThreshold = Math.Max(aEventThreshold, this.tbIdentationIgnore.Minimum);
            aEventThreshold = Math.Min(aEventThreshold, this.tbIdentationIgnore.Maximum);

            // When the value differs, setting Value raises ValueChanged, which calls
            // UpdateImportPreviews; no project is cached yet, so that pass reports zero counts.
            // The number labels are written here directly because Scroll fires only for user
            // moves.
            this.tbIdentationEvents.Value = aAGthreshold;
            this.tbIdentationIgnore.Value = aEventThreshold;
            this.lblEventIndent.Text = aAGthreshold.ToString();
            this.lblIgnoreIndent.Text = aEventThreshold.ToString();
            this.UpdateSliderTexts();

            // The stored text is put back in the input box, and GetDirectoryName gives the folder
            // the dialogs start in; for example, C:\plans\a.xml yields C:\plans.
            this.txtInputFile.Text = aInitialDirectory;
            this.mOpenFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(aInitialDirectory);
            this.mSaveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(aInitialDirectory);
            // Called directly so that the derived output path, the text alignment and the buttons
            // refresh even when the assignment above left the text unchanged and raised no
            // TextChanged.
            this.txtInputFile_TextChanged(null, null);
        }

        /// <summary>
        /// Stores the use chosen options in the registry, and changes the initial directory to the directory used by the user when
        /// they last opened a file.
        /// </summary>
        private void SaveOptionsToRegistry()
        {
            // Writes both slider positions and the raw input box text, whatever it holds at the
            // time. RestoreOptionsFromRegistry reads the same keys back.
            TalraBex.ConfigLibrary.Config.Instance.WriteInt("EventThreshold", "MspConverter", this.tbIdentationEvents.Value);
            TalraBex.ConfigLibrary.Config.Instance.WriteInt("IgnoreThreshold", "MspConverter", this.tbIdentationIgnore.Value);
            string aInitialDirectory = this.txtInputFile.Text;
            TalraBex.ConfigLibrary.Config.Instance.WriteString(RK_INITIAL_DIRECTORY, "MspConverter", aInitialDirectory, false);
        }

        /// <summary>
        /// Only Summary1 rebuilds the confirmation text. Summary2 therefore keeps the result
        /// message that btnNext_Click placed in lblSummary.
        /// </summary>
        private void SetupPanels()
        {
            switch (mStage)
            {
                case eWizardStage.Welcome:
                    this.HideAllPanels(this.pnlWelcome);
                    break;
                case eWizardStage.Filenames:
                    this.HideAllPanels(this.pnlFilenames);
                    break;
                case eWizardStage.ImportOptions:
                    this.HideAllPanels(this.pnlImportOptions);
                    break;
                case eWizardStage.Summary1:
                    this.SummariseConversion();
                    this.HideAllPanels(this.pnlSummary);
                    break;
                case eWizardStage.Summary2:
                    this.HideAllPanels(this.pnlSummary);
                    break;
            }

            this.SetStep();
            this.SetButtons();
        }

        /// <summary>
        /// Greys the options step for the .pxp-to-.xml direction, which skips that page, then bolds
        /// the label of the current page. Summary2 has no label, so all four are left regular.
        /// </summary>
        private void SetStep()
        {
            if (mConversion == eConversion.PXPtoMSP)
            {
                this.lblStepOptions.ForeColor = Color.Gray;
            }
            else
            {
                this.lblStepOptions.ForeColor = Color.Black;
            }

            switch (mStage)
            {
                case eWizardStage.Welcome:
                    this.Embolden(this.lblStepConversion);
                    break;
                case eWizardStage.Filenames:
                    this.Embolden(this.lblStepFiles);
                    break;
                case eWizardStage.ImportOptions:
                    this.Embolden(this.lblStepOptions);
                    break;
                case eWizardStage.Summary1:
                    this.Embolden(this.lblStepConfirm);
                    break;
                default:
                    this.Embolden(null);
                    break;
            }
        }

        /// <summary>
        /// Builds one regular and one bold font from lblStepConversion's family and size. Every
        /// step label other than xiLabel gets the regular font and xiLabel gets the bold one; null
        /// leaves all four regular.
        /// </summary>
        private void Embolden(System.Windows.Forms.Label xiLabel)
        {
            Font aRegularFont = new Font(lblStepConversion.Font.FontFamily.Name, lblStepConversion.Font.Size, FontStyle.Regular);
            Font aBoldFont = new Font(lblStepConversion.Font.FontFamily.Name, lblStepConversion.Font.Size, FontStyle.Bold);
            
            if (xiLabel != this.lblStepConversion)
            {
                this.lblStepConversion.Font = aRegularFont;
            }
            if (xiLabel != this.lblStepFiles)
            {
                this.lblStepFiles.Font = aRegularFont;
            }
            if (xiLabel != this.lblStepOptions)
            {
                this.lblStepOptions.Font = aRegularFont;
            }
            if (xiLabel != this.lblStepConfirm)
            {
                this.lblStepConfirm.Font = aRegularFont;
            }

            if (xiLabel != null)
            {
                xiLabel.Font = aBoldFont;
            }
        }

        /// <summary>
        /// ImportOptions has no case here. On that page, Next keeps whatever state
        /// UpdateImportPreviews last set, and Previous stays as the file page left it.
        /// </summary>
        private void SetButtons()
        {
            switch (mStage)
            {
                case eWizardStage.Welcome:
                    this.btnPrev.Enabled = false;
                    this.btnNext.Enabled = (this.rbMSPtoPXP.Checked || this.rbPXPtoMSP.Checked);
                    break;
                case eWizardStage.Filenames:
                    this.btnPrev.Enabled = true;
                    // Next on the file page needs a non-blank input that names an existing file
                    // and a non-blank output. The output folder is checked only when Next is
                    // pressed.
                    this.btnNext.Enabled = (this.txtInputFile.Text.Trim().Length > 0) && File.Exists(this.txtInputFile.Text) && (this.txtOutputFile.Text.Trim().Length > 0);
                    break;
                case eWizardStage.Summary1:
                    this.btnPrev.Enabled = true;
                    this.btnNext.Enabled = true;
                    break;
                case eWizardStage.Summary2:
                    this.btnPrev.Enabled = (! this.mConversionSucceeded);
                    this.btnNext.Enabled = true;
                    break;
            }

            // The same button acts as Convert on the confirmation page and as Exit on the result
            // page; btnNext_Click handles these in its Summary1 and Summary2 cases.
            switch (mStage)
            {
                case eWizardStage.Summary1:
                    this.btnNext.Text = "&Convert";
                    break;
                case eWizardStage.Summary2:
                    this.btnNext.Text = "E&xit";
                    break;
                default:
                    this.btnNext.Text = "&Next >";
                    break;
            }

            this.btnAgain.Visible = mStage == eWizardStage.Summary2;
        }

        private void SummariseConversion()
        {
            // The text quotes both boxes verbatim. It is rebuilt each time Summary1 is shown, so
            // edits made after going back appear.
            string aSummary = string.Format("Please confirm that you wish to perform the following conversion.\n\nFrom: {0}\n\nTo: {1}\n\nIf satisfied, please click 'Convert' to proceed.", this.txtInputFile.Text, this.txtOutputFile.Text);
            this.lblSummary.Text = aSummary;
        }

        /// <summary>
        /// All four panels share one location and size, so hiding the others leaves only xiExcept
        /// showing.
        /// </summary>
        private void HideAllPanels(Panel xiExcept)
        {
            if (xiExcept != this.pnlWelcome)
            {
                this.pnlWelcome.Visible = false;
            }
            if (xiExcept != this.pnlFilenames)
            {
                this.pnlFilenames.Visible = false;
            }
            if (xiExcept != this.pnlSummary)
            {
                this.pnlSummary.Visible = false;
            }
            if (xiExcept != this.pnlImportOptions)
            {
                this.pnlImportOptions.Visible = false;
            }

            xiExcept.Visible = true;
        }

        /// <summary>
        /// Advances the wizard from mStage and ends with SetupPanels. The one exception is a failed
        /// project load, which calls SetupPanels itself and returns early.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            switch (this.mStage)
            {
                case eWizardStage.Welcome:
                    if (this.rbMSPtoPXP.Checked)
                    {
                        this.mConversion = eConversion.MSPtoPXP;
                    }
                    if (this.rbPXPtoMSP.Checked)
                    {
                        this.mConversion = eConversion.PXPtoMSP;
                    }

                    // Each box keeps its text only when its extension fits the chosen direction.
                    // Otherwise the input is cut back to its folder plus a backslash and the
                    // output is emptied; with MSPtoPXP, C:\plans\a.pxp becomes C:\plans\ and an
                    // output of C:\plans\a.xml is cleared.
                    switch (this.mConversion)
                    {
                        case eConversion.MSPtoPXP:
							if (Path.GetExtension(this.txtInputFile.Text).ToLower().Trim(new char[] { '.', ' ' }) != "xml")
							{
								this.txtInputFile.Text = Path.GetDirectoryName(this.txtInputFile.Text) + @"\";
							}

							if (Path.GetExtension(this.txtOutputFile.Text).ToLower().Trim(new char[] { '.', ' ' }) != "pxp")
							{
								this.txtOutputFile.Text = "";
							}
                            break;
                        case eConversion.PXPtoMSP:
							if (Path.GetExtension(this.txtInputFile.Text).ToLower().Trim(new char[] { '.', ' ' }) != "pxp")
							{
								this.txtInputFile.Text = Path.GetDirectoryName(this.txtInputFile.Text) + @"\";
							}

							if (Path.GetExtension(this.txtOutputFile.Text).ToLower().Trim(new char[] { '.', ' ' }) != "xml")
							{
								this.txtOutputFile.Text = "";
							}
                            break;

                    }

                    // Re-runs the input handler so that, when the kept source file exists, the
                    // output name is derived with the newly chosen extension.
                    this.txtInputFile_TextChanged(null, null);
                    this.mStage = this.mStage + 1;
                    break;
                case eWizardStage.Filenames:
                    switch (this.mConversion)
                    {
                        case eConversion.MSPtoPXP:
                            // The source is parsed here, before the options page, so an unreadable
                            // file keeps the user on the file page.
                            TalraBex.DataFormatConverters.MspConverter aMSPConverter = new TalraBex.DataFormatConverters.MspConverter();
                            
                            try
                            {
                                this.mStoredMspProject = aMSPConverter.RetrieveMspProject(this.txtInputFile.Text);
                                this.mStoredMspFilename = this.txtInputFile.Text;
                                // Previews are computed before the stage changes, so Next's
                                // enabled state on the options page comes from these counts.
                                this.UpdateImportPreviews();
                                this.SaveOptionsToRegistry();
                            }
                            catch (Exception aExc)
                            {
                                this.mStoredMspProject = null;
                                this.mStoredMspFilename = null;
                                // An InvalidOperationException that wraps a FormatException gets
                                // an OK-only message. Any other failure offers Retry, which
                                // re-enters this handler with the stage still Filenames and so
                                // repeats the load.
                                if (aExc is System.InvalidOperationException
                                    && aExc.InnerException != null
                                    && aExc.InnerException is System.FormatException)
                                {
                                    System.Windows.Forms.MessageBox.Show("Sorry, there was an error reading your MS Project XML file. Please contact technical support (support@converter-help.example) for assistance.", "Import Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                                else
                                {
                                    if (System.Windows.Forms.DialogResult.Retry == System.Windows.Forms.MessageBox.Show("The file specified is not consistent with the version of the MS Project data model used by the converter.  Please contact Swiftlight Support.", "Import Error", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Error))
                                    {
                                        this.btnNext_Click(sender, e);
                                    }
                                }
                                // The stage is unchanged, so this redraws the file page; the
                                // return skips the output checks below.
                                this.SetupPanels();
                                return;
                            }

                            break;
                        default:
                            this.SaveOptionsToRegistry();
                            break;
                    }
                    
                    // These checks apply to both directions. A missing output folder or a declined
                    // overwrite leaves mStage at Filenames; otherwise the wizard moves to
                    // ImportOptions for .xml-to-.pxp, or straight to Summary1 for .pxp-to-.xml.
                    if (! System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(this.txtOutputFile.Text)))
                    {
                        System.Windows.Forms.MessageBox.Show("Please enter a valid output filename.", "Path not found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else if (System.IO.File.Exists(this.txtOutputFile.Text) && System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(this.txtOutputFile.Text + " already exists.  Overwrite it?", "File already exists", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        // do nothing
                    }
                    else
                    {
                        switch (this.mConversion)
                        {
                            case eConversion.MSPtoPXP:
                                this.mStage = eWizardStage.ImportOptions;
                                break;
                            case eConversion.PXPtoMSP:
                                this.mStage = eWizardStage.Summary1;
                                break;
                        }
                    }

                    break;
                case eWizardStage.ImportOptions:
                    this.SaveOptionsToRegistry();
                    this.mStage = this.mStage + 1;
                    break;
                case eWizardStage.Summary1:
                    // Next is disabled and relabelled while the conversion runs on the UI thread.
                    // SetupPanels at the end relabels it Exit for Summary2.
                    this.btnNext.Enabled = false;
                    this.btnNext.Text = "Please Wait";
                    Cursor.Current = Cursors.WaitCursor;

                    string aMessage, aTraceStack;
                    // RunConversion writes the target file and also supplies the result text shown
                    // on the summary panel.
                    this.mConversionSucceeded = RunConversion(out aMessage, out aTraceStack);

                    Cursor.Current = Cursors.Default;
                    this.lblSummary.Text = aMessage;
                    this.mStage = this.mStage + 1;

                    // aTraceStack is non-null only when the converter reported warnings, whether
                    // the conversion succeeded or failed.
                    if (null != aTraceStack)
                    {
                        System.Windows.Forms.MessageBox.Show(aTraceStack, "Notifications from Conversion", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    break;
                case eWizardStage.Summary2:
                    // Closing from Summary2 skips the exit confirmation in MainForm_Closing.
                    this.Close();
                    break;
                default:
                    this.mStage = this.mStage + 1;
                    break;
            }

            this.SetupPanels();
        }

        /// <summary>
        /// Gets from the converter the number of activity groups, action events and milestones the
        /// cached project would produce, shows them with the limits, and disables Next when the
        /// result is unusable. Actions and milestones count together against the event limit: 30
        /// actions plus 25 milestones count as 55. With no cached project every count stays 0,
        /// which triggers the empty-result message.
        /// </summary>
        private void UpdateImportPreviews()
        {
            int aActivityGroups = 0;
            int aEvents = 0;
            int aMileStones = 0;
            int aMaxActivityGroups = TalraBex.Constants.Settings.Application.DATAMODEL_MAX_ACTIVITYGROUPS;
            int aMaxEvents = TalraBex.Constants.Settings.Application.DATAMODEL_MAX_EVENTS;

            if (this.mStoredMspProject != null)
            {
                TalraBex.DataFormatConverters.MspConverter aMSPConverter = new TalraBex.DataFormatConverters.MspConverter();
                aMSPConverter.MspFilename = this.mStoredMspFilename;
                aMSPConverter.MspImportPreviews(this.mStoredMspProject, out aActivityGroups, out aEvents, out aMileStones);
            }
            // Format arguments are chosen by index, so the limits at {1} and {4} are passed but do
            // not appear in this sentence.
            this.lblPreviewEvents.Text = string.Format("This will create {0} Activity Groups, {2} Action Events, and {3} Milestone Events.", aActivityGroups, aMaxActivityGroups, aEvents, aMileStones, aMaxEvents);
            this.lblThresholdLimitsText.Text = string.Format("Tasks indented deeper than these thresholds will be ignored. Please note: the maximum number of AGs is: {0}, and the maximum number of Events is: {1}.", aMaxActivityGroups, aMaxEvents);

            bool valid = true;
            string validationText = string.Empty;
            if (aActivityGroups > aMaxActivityGroups) { valid = false; validationText += string.Format("{0}Activity Groups are limited to a maxmimum of {1}. ", validationText, aMaxActivityGroups); }
            if (aEvents + aMileStones > aMaxEvents) { valid = false; validationText += string.Format("Events are limited to a maxmimum of {1}. ", validationText, aMaxEvents); }
            if (aEvents + aMileStones == 0 && aActivityGroups == 0) { valid = false; validationText += "This will not create any Activity Groups, Action Events or Milestone Events. "; }

            // When valid, the label keeps its old text but is hidden.
            if (valid == false)
            {
                this.lblSlidersValidation.Text = validationText;
            }
            this.lblSlidersValidation.Visible = ! valid;
            this.btnNext.Enabled = valid;
        }

        /// <summary>
        /// Runs Export for .pxp-to-.xml or Import for .xml-to-.pxp on the two box paths. It returns
        /// true with a success message, or false with a go-back message after appending the
        /// exception to a log file. In both cases xoWarnings gets the formatted warnings, or null
        /// when there are none.
        /// </summary>
        private bool RunConversion(out string xoMessage, out string xoWarnings)
        {
            // Conversion routine in BaseConverter now outputs and writes file.
            TalraBex.DataFormatConverters.ConversionWarning[] aWarnings = new TalraBex.DataFormatConverters.ConversionWarning[] { };

            // aWarnings starts as an empty array, so the catch block can test its Length even when
            // the converter threw before returning.
            try
            {
                TalraBex.DataFormatConverters.MspConverter aMSPconverter = new TalraBex.DataFormatConverters.MspConverter();
                switch (this.mConversion)
                {
                    case eConversion.PXPtoMSP:
                        aWarnings = aMSPconverter.Export(this.txtInputFile.Text, this.txtOutputFile.Text);
                        break;
                    case eConversion.MSPtoPXP:
                        aWarnings = aMSPconverter.Import(this.txtInputFile.Text, this.txtOutputFile.Text);
                        break;
                }
                
                xoMessage = "Conversion of your file has succeeded. The new file is available at:\n\n" + this.txtOutputFile.Text;
                if (this.mConversion == eConversion.PXPtoMSP)
                {
                    xoMessage = xoMessage + "\n\nTo open this file from MS Project, select 'Open' from the 'File' menu, and from the 'Files of Type' dropdown in the Open dialogue, select: 'XML Format (*.xml)'. Select the file, and click 'Open'.";
                }
                if (aWarnings.Length > 0)
                {
                    xoWarnings = DataFormatConvertors.UtilityHelper.WarningsListString(aWarnings);
                }
                else
                {
                    xoWarnings = null;
                }

                return true;
            }
            catch (Exception aExc)
            {
                xoMessage = "There was a problem converting your file.\n\nYou may go back to edit your choices and try again.";

				// The log is kept in a fixed subfolder of the local application data directory,
				// which is created on the first failure. Each failure appends a header line and
				// the full exception text.
				string aDir = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				if (!Directory.Exists(aDir + @"\Welnovan\Converter"))
				{
					Directory.CreateDirectory(aDir + @"\Welnovan\Converter");
				}
				StreamWriter w = File.AppendText(aDir + @"\Welnovan\Converter\ConverterErrorLog.txt");
				using (w)
				{
					w.WriteLine("Conversion error:");
					w.WriteLine(aExc.ToString());
				}

                if (aWarnings.Length > 0)
                {
                    xoWarnings = DataFormatConvertors.UtilityHelper.WarningsListString(aWarnings);
                }
                else
                {
                    xoWarnings = null;
                }

                return false;
            }
        }

        /// <summary>
        /// Shows the note about saving the project as XML first. SetButtons enables Next as soon as
        /// either radio button is checked.
        /// </summary>
        private void rbMSPtoPXP_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lblProjectExportInstructions.Visible = true;
            this.SetButtons();
            this.btnNext.Focus();
        }

        /// <summary>
        /// Hides that note. Like the other radio button's handler, it runs on both checking and
        /// unchecking.
        /// </summary>
        private void rbPXPtoMSP_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lblProjectExportInstructions.Visible = false;
            this.SetButtons();
            this.btnNext.Focus();
        }

        /// <summary>
        /// Steps back one stage, except from Summary1, which goes to ImportOptions or to Filenames
        /// depending on direction, matching the skip in btnNext_Click. From Summary2 the step back
        /// lands on Summary1.
        /// </summary>
        private void btnPrev_Click(object sender, System.EventArgs e)
        {
            switch (this.mStage)
            {
                case eWizardStage.Summary1:
                    switch (this.mConversion)
                    {
                        case eConversion.MSPtoPXP:
                            this.mStage = eWizardStage.ImportOptions;
                            break;
                        case eConversion.PXPtoMSP:
                            this.mStage = eWizardStage.Filenames;
                            break;
                    }
                    break;
                default:
                    this.mStage = this.mStage - 1;
                    break;
            }
                
            this.SetupPanels();
        }

        /// <summary>
        /// Filters the save dialog by the target extension and opens it in the folder of the
        /// current output path when that folder exists. GetDirectoryName can throw on malformed
        /// paths; the empty catch absorbs this so the dialog still opens.
        /// </summary>
        private void cmdSaveFile_Click(object sender, System.EventArgs e)
        {
            switch (this.mConversion)
            {
                case eConversion.MSPtoPXP:
                    this.mSaveFileDialog.Filter = "Swiftlight Project Files|*.pxp|All Files|*.*";
                    break;
                case eConversion.PXPtoMSP:
                    this.mSaveFileDialog.Filter = "MS Project XML Files|*.xml|All Files|*.*";
                    break;
            }
            try
            {
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(this.txtOutputFile.Text)))
                {
                    this.mSaveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.txtOutputFile.Text);
                }
            }
            catch (Exception) {}
            System.Windows.Forms.DialogResult aResult = this.mSaveFileDialog.ShowDialog();

            if (aResult == DialogResult.OK)
            {
                this.txtOutputFile.Text = this.mSaveFileDialog.FileName;
            }
            this.btnNext.Focus();
        }

        /// <summary>
        /// Works like cmdSaveFile_Click but for the source box, with the filters swapped because
        /// the source has the opposite extension to the target.
        /// </summary>
        private void cmdOpenFile_Click(object sender, System.EventArgs e)
        {
            switch (this.mConversion)
            {
                case eConversion.PXPtoMSP:
                    this.mOpenFileDialog.Filter = "Swiftlight Project Files|*.pxp|All Files|*.*";
                    break;
                case eConversion.MSPtoPXP:
                    this.mOpenFileDialog.Filter = "MS Project XML Files|*.xml|All Files|*.*";
                    break;
            }
            try
            {
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(this.txtInputFile.Text)))
                {
                    this.mOpenFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.txtInputFile.Text);
                }
            }
            catch (Exception) {}
            System.Windows.Forms.DialogResult aResult = this.mOpenFileDialog.ShowDialog();

            if (aResult == DialogResult.OK)
            {
                this.txtInputFile.Text = this.mOpenFileDialog.FileName;
            }
            this.btnNext.Focus();
        }

        /// <summary>
        /// When the input names an existing file, the output is derived by swapping in the target
        /// extension; with MSPtoPXP, C:\plans\a.xml gives C:\plans\a.pxp. A hand-typed output is
        /// replaced each time this runs.
        /// </summary>
        private void txtInputFile_TextChanged(object sender, System.EventArgs e)
        {
            // update output filename
            if (System.IO.File.Exists(this.txtInputFile.Text))
            {
                switch (this.mConversion)
                {
                    case eConversion.MSPtoPXP:
                        this.txtOutputFile.Text = System.IO.Path.ChangeExtension(this.txtInputFile.Text, ".pxp");
                        break;
                    case eConversion.PXPtoMSP:
                        this.txtOutputFile.Text = System.IO.Path.ChangeExtension(this.txtInputFile.Text, ".xml");
                        break;
                }
            }

            // change alignment
            Graphics aGraphics = this.CreateGraphics();
            // Paths wider than the box are right-aligned so the end of the file name stays
            // visible.
            SizeF aSize = aGraphics.MeasureString(this.txtInputFile.Text, this.txtInputFile.Font);
            if (aSize.Width > this.txtInputFile.Width)
            {
                this.txtInputFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            }
            else
            {
                this.txtInputFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            }
            
            this.SetButtons();
        }

        private void txtOutputFile_TextChanged(object sender, System.EventArgs e)
        {
            // change alignment
            Graphics aGraphics = this.CreateGraphics();
            // Same alignment rule as the input box.
            SizeF aSize = aGraphics.MeasureString(this.txtOutputFile.Text, this.txtOutputFile.Font);
            if (aSize.Width > this.txtOutputFile.Width)
            {
                this.txtOutputFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            }
            else
            {
                this.txtOutputFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            }

            this.SetButtons();
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler from any control. Outside
        /// Summary2 it asks before closing; on Summary2 it closes at once.
        /// </summary>
        private void MainForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char) Keys.Escape:
                    if (mStage != eWizardStage.Summary2)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Are you sure you wish to exit the converter?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Any close outside Summary2, including the window's close button, asks for confirmation
        /// and is cancelled on No.
        /// </summary>
        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            if (mStage != eWizardStage.Summary2 && System.Windows.Forms.MessageBox.Show("Are you sure you wish to exit the converter?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps the events slider at or below the ignore slider. Dragging events from 2 to 4 while
        /// ignore is 3 pushes ignore up to 4, and the new values are saved at once.
        /// </summary>
        private void tbIdentationEvents_Scroll(object sender, System.EventArgs e)
        {
            if (this.tbIdentationEvents.Value > this.tbIdentationIgnore.Value)
            {
                this.tbIdentationIgnore.Value = this.tbIdentationEvents.Value;
                this.lblIgnoreIndent.Text = this.tbIdentationIgnore.Value.ToString();
            }
            this.lblEventIndent.Text = this.tbIdentationEvents.Value.ToString();
            this.UpdateSliderTexts();
            this.SaveOptionsToRegistry();
        }

        /// <summary>
        /// Mirror rule: lowering ignore below events pulls events down to match. For example,
        /// moving ignore from 3 to 1 while events is 2 sets events to 1.
        /// </summary>
        private void tbIdentationIgnore_Scroll(object sender, System.EventArgs e)
        {
            if (this.tbIdentationEvents.Value > this.tbIdentationIgnore.Value)
            {
                this.tbIdentationEvents.Value = this.tbIdentationIgnore.Value;
                this.lblEventIndent.Text = this.tbIdentationEvents.Value.ToString();
            }
            this.lblIgnoreIndent.Text = this.tbIdentationIgnore.Value.ToString();
            this.UpdateSliderTexts();
            this.SaveOptionsToRegistry();
        }

        /// <summary>
        /// Rewrites both explanation labels from the slider pair. Levels up to the events slider
        /// become activity groups, and levels above it up to the ignore slider become events. With
        /// events 2 and ignore 5 the text names levels 3 to 5; with 2 and 3 it names only level 3;
        /// equal values mean no events.
        /// </summary>
        private void UpdateSliderTexts()
        {
            if (this.tbIdentationEvents.Value > this.tbIdentationEvents.Minimum)
            {
                lblAGSliderText.Text = string.Format("MS Project tasks indented to level {0} or less will become Activity Groups.", this.tbIdentationEvents.Value.ToString());
            }
            else
            {
                lblAGSliderText.Text = string.Format("MS Project tasks indented to level {0} will become Activity Groups.", this.tbIdentationEvents.Value.ToString());
            }

            if (this.tbIdentationEvents.Value == this.tbIdentationIgnore.Value)
            {
                this.lblEventSliderText.Text = "No MS Project tasks will become Events.";
            }
            else
            {
                if (this.tbIdentationEvents.Value + 1 == this.tbIdentationIgnore.Value)
                {
                    this.lblEventSliderText.Text = "MS Project tasks indented to level " + (this.tbIdentationEvents.Value + 1).ToString() + " will become Events.";
                }
                else
                {
                    this.lblEventSliderText.Text = string.Format("MS Project tasks indented between level {0} and {1} (inclusive) will become Events.", (this.tbIdentationEvents.Value + 1).ToString(), this.tbIdentationIgnore.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Every value change, whether from the user or from code, recomputes the previews, which
        /// also sets Next's enabled state. Focus moves to Next only when Next is usable.
        /// </summary>
        private void tbIdentationEvents_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateImportPreviews();
            if (this.btnNext.Enabled)
            {
                this.btnNext.Focus();
            }
        }

        private void tbIdentationIgnore_ValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateImportPreviews();
            if (this.btnNext.Enabled)
            {
                this.btnNext.Focus();
            }
        }

        
        private void txtOutputFile_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (this.btnNext.Enabled)
                    {
                        this.btnNext_Click(sender, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Return in the input box acts as Next when Next is enabled. The event args passed on are
        /// null, and btnNext_Click only forwards them.
        /// </summary>
        private void txtInputFile_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (this.btnNext.Enabled)
                    {
                        this.btnNext_Click(sender, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears the cached project and the result flag and returns to the welcome page. The file
        /// boxes and the direction keep their values until the welcome page's Next re-checks them.
        /// </summary>
        private void btnAgain_Click(object sender, EventArgs e)
        {
            this.mConversionSucceeded = false;
            this.mStoredMspProject = null;
            this.mStoredMspFilename = null;
            this.mStage = eWizardStage.Welcome;
            this.SetupPanels();
        }

        private void lblSummary_Click(object sender, EventArgs e)
        {
        }

        private void label10_Click(object sender, EventArgs e)
        {
        }

        private void lblThresholdLimitsText_Click(object sender, EventArgs e)
        {
        }
    }
}
