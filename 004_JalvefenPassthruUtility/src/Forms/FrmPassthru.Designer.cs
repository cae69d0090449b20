namespace Jalvefen.Passthru.Utility.Forms
{
    partial class FrmPassthru
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPassthru));
            this.imglSignal = new System.Windows.Forms.ImageList(this.components);
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCAN = new System.Windows.Forms.Label();
            this.lblCAN_PS = new System.Windows.Forms.Label();
            this.ISO14230_PS = new System.Windows.Forms.Label();
            this.lblISO14230 = new System.Windows.Forms.Label();
            this.lblISO15765_PS = new System.Windows.Forms.Label();
            this.lblISO15765 = new System.Windows.Forms.Label();
            this.lblISO9141_PS = new System.Windows.Forms.Label();
            this.lblISO9141 = new System.Windows.Forms.Label();
            this.lblJ1850PWM_PS = new System.Windows.Forms.Label();
            this.lblJ1850PWM = new System.Windows.Forms.Label();
            this.lblJ1850VPW_PS = new System.Windows.Forms.Label();
            this.lblJ1850VPW = new System.Windows.Forms.Label();
            this.lblSCI_A_ENGINE = new System.Windows.Forms.Label();
            this.lblJ2610_PS = new System.Windows.Forms.Label();
            this.lblSCI_B_ENGINE = new System.Windows.Forms.Label();
            this.lblSCI_A_TRANS = new System.Windows.Forms.Label();
            this.lblSW_CAN_PS = new System.Windows.Forms.Label();
            this.lblSCI_B_TRANS = new System.Windows.Forms.Label();
            this.lblSW_ISO15765_PS = new System.Windows.Forms.Label();
            this.lblLog = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblFunctionLibraryValue = new System.Windows.Forms.Label();
            this.lblFunctionLibraryTitle = new System.Windows.Forms.Label();
            this.lblConfigApplicationValue = new System.Windows.Forms.Label();
            this.lblConfigApplicationTitle = new System.Windows.Forms.Label();
            this.llblOpen = new System.Windows.Forms.LinkLabel();
            this.llblChange = new System.Windows.Forms.LinkLabel();
            this.chkLogEnable = new System.Windows.Forms.CheckBox();
            this.lblLogPath = new System.Windows.Forms.Label();
            this.pbxCAN = new System.Windows.Forms.PictureBox();
            this.pbxSW_ISO15765_PS = new System.Windows.Forms.PictureBox();
            this.pbxCAN_PS = new System.Windows.Forms.PictureBox();
            this.pbxSW_CAN_PS = new System.Windows.Forms.PictureBox();
            this.pbxISO14230 = new System.Windows.Forms.PictureBox();
            this.pbxSCI_B_TRANS = new System.Windows.Forms.PictureBox();
            this.pbxISO14230_PS = new System.Windows.Forms.PictureBox();
            this.pbxSCI_B_ENGINE = new System.Windows.Forms.PictureBox();
            this.pbxISO15765 = new System.Windows.Forms.PictureBox();
            this.pbxSCI_A_TRANS = new System.Windows.Forms.PictureBox();
            this.pbxISO15765_PS = new System.Windows.Forms.PictureBox();
            this.pbxSCI_A_ENGINE = new System.Windows.Forms.PictureBox();
            this.pbxISO9141 = new System.Windows.Forms.PictureBox();
            this.pbxJ2610_PS = new System.Windows.Forms.PictureBox();
            this.pbxISO9141_PS = new System.Windows.Forms.PictureBox();
            this.pbxJ1850VPW_PS = new System.Windows.Forms.PictureBox();
            this.pbxJ1850PWM = new System.Windows.Forms.PictureBox();
            this.pbxJ1850VPW = new System.Windows.Forms.PictureBox();
            this.pbxJ1850PWM_PS = new System.Windows.Forms.PictureBox();
            this.tbllypnlMain = new System.Windows.Forms.TableLayoutPanel();
            this.flwlypnlLog = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlISO_15765_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlSW_CAN_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlCAN_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlSCI_B_TRANS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlSCI_B_ENGINE = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlCAN = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlSCI_A_TRANS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlSCI_A_ENGINE = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlJ2610_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlJ1850VPW_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlJ1850VPW = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlJ1850PWM_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlJ1850PWM = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlISO9141_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlISO9141 = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlISO15765_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlISO15765 = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlISO14230 = new System.Windows.Forms.FlowLayoutPanel();
            this.flwlypnlISO14230_PS = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSupportedProtocols = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSW_ISO15765_PS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCAN_PS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSW_CAN_PS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO14230)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSCI_B_TRANS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO14230_PS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSCI_B_ENGINE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO15765)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSCI_A_TRANS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO15765_PS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSCI_A_ENGINE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO9141)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ2610_PS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO9141_PS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ1850VPW_PS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ1850PWM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ1850VPW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ1850PWM_PS)).BeginInit();
            this.tbllypnlMain.SuspendLayout();
            this.flwlypnlLog.SuspendLayout();
            this.flwlypnlISO_15765_PS.SuspendLayout();
            this.flwlypnlSW_CAN_PS.SuspendLayout();
            this.flwlypnlCAN_PS.SuspendLayout();
            this.flwlypnlSCI_B_TRANS.SuspendLayout();
            this.flwlypnlSCI_B_ENGINE.SuspendLayout();
            this.flwlypnlCAN.SuspendLayout();
            this.flwlypnlSCI_A_TRANS.SuspendLayout();
            this.flwlypnlSCI_A_ENGINE.SuspendLayout();
            this.flwlypnlJ2610_PS.SuspendLayout();
            this.flwlypnlJ1850VPW_PS.SuspendLayout();
            this.flwlypnlJ1850VPW.SuspendLayout();
            this.flwlypnlJ1850PWM_PS.SuspendLayout();
            this.flwlypnlJ1850PWM.SuspendLayout();
            this.flwlypnlISO9141_PS.SuspendLayout();
            this.flwlypnlISO9141.SuspendLayout();
            this.flwlypnlISO15765_PS.SuspendLayout();
            this.flwlypnlISO15765.SuspendLayout();
            this.flwlypnlISO14230.SuspendLayout();
            this.flwlypnlISO14230_PS.SuspendLayout();
            this.SuspendLayout();
            // 
            // imglSignal
            // 
            this.imglSignal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglSignal.ImageStream")));
            this.imglSignal.TransparentColor = System.Drawing.Color.Transparent;
            this.imglSignal.Images.SetKeyName(0, "WiFi_0.png");
            this.imglSignal.Images.SetKeyName(1, "WiFi_20.png");
            this.imglSignal.Images.SetKeyName(2, "WiFi_40.png");
            this.imglSignal.Images.SetKeyName(3, "WiFi_60.png");
            this.imglSignal.Images.SetKeyName(4, "WiFi_100.png");
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.lblDescription.Location = new System.Drawing.Point(10, 10);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(225, 40);
            this.lblDescription.TabIndex = 39;
            this.lblDescription.Text = "Navigator TXT ...";
            // 
            // lblCAN
            // 
            this.lblCAN.AutoSize = true;
            this.lblCAN.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCAN.Location = new System.Drawing.Point(27, 0);
            this.lblCAN.Name = "lblCAN";
            this.lblCAN.Size = new System.Drawing.Size(42, 21);
            this.lblCAN.TabIndex = 41;
            this.lblCAN.Text = "CAN";
            // 
            // lblCAN_PS
            // 
            this.lblCAN_PS.AutoSize = true;
            this.lblCAN_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCAN_PS.Location = new System.Drawing.Point(27, 0);
            this.lblCAN_PS.Name = "lblCAN_PS";
            this.lblCAN_PS.Size = new System.Drawing.Size(67, 21);
            this.lblCAN_PS.TabIndex = 43;
            this.lblCAN_PS.Text = "CAN_PS";
            // 
            // ISO14230_PS
            // 
            this.ISO14230_PS.AutoSize = true;
            this.ISO14230_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ISO14230_PS.Location = new System.Drawing.Point(27, 0);
            this.ISO14230_PS.Name = "ISO14230_PS";
            this.ISO14230_PS.Size = new System.Drawing.Size(105, 21);
            this.ISO14230_PS.TabIndex = 47;
            this.ISO14230_PS.Text = "ISO14230_PS";
            // 
            // lblISO14230
            // 
            this.lblISO14230.AutoSize = true;
            this.lblISO14230.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblISO14230.Location = new System.Drawing.Point(27, 0);
            this.lblISO14230.Name = "lblISO14230";
            this.lblISO14230.Size = new System.Drawing.Size(80, 21);
            this.lblISO14230.TabIndex = 45;
            this.lblISO14230.Text = "ISO14230";
            // 
            // lblISO15765_PS
            // 
            this.lblISO15765_PS.AutoSize = true;
            this.lblISO15765_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblISO15765_PS.Location = new System.Drawing.Point(27, 0);
            this.lblISO15765_PS.Name = "lblISO15765_PS";
            this.lblISO15765_PS.Size = new System.Drawing.Size(105, 21);
            this.lblISO15765_PS.TabIndex = 51;
            this.lblISO15765_PS.Text = "ISO15765_PS";
            // 
            // lblISO15765
            // 
            this.lblISO15765.AutoSize = true;
            this.lblISO15765.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblISO15765.Location = new System.Drawing.Point(27, 0);
            this.lblISO15765.Name = "lblISO15765";
            this.lblISO15765.Size = new System.Drawing.Size(80, 21);
            this.lblISO15765.TabIndex = 49;
            this.lblISO15765.Text = "ISO15765";
            // 
            // lblISO9141_PS
            // 
            this.lblISO9141_PS.AutoSize = true;
            this.lblISO9141_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblISO9141_PS.Location = new System.Drawing.Point(27, 0);
            this.lblISO9141_PS.Name = "lblISO9141_PS";
            this.lblISO9141_PS.Size = new System.Drawing.Size(96, 21);
            this.lblISO9141_PS.TabIndex = 55;
            this.lblISO9141_PS.Text = "ISO9141_PS";
            // 
            // lblISO9141
            // 
            this.lblISO9141.AutoSize = true;
            this.lblISO9141.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblISO9141.Location = new System.Drawing.Point(27, 0);
            this.lblISO9141.Name = "lblISO9141";
            this.lblISO9141.Size = new System.Drawing.Size(71, 21);
            this.lblISO9141.TabIndex = 53;
            this.lblISO9141.Text = "ISO9141";
            // 
            // lblJ1850PWM_PS
            // 
            this.lblJ1850PWM_PS.AutoSize = true;
            this.lblJ1850PWM_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJ1850PWM_PS.Location = new System.Drawing.Point(27, 0);
            this.lblJ1850PWM_PS.Name = "lblJ1850PWM_PS";
            this.lblJ1850PWM_PS.Size = new System.Drawing.Size(115, 21);
            this.lblJ1850PWM_PS.TabIndex = 59;
            this.lblJ1850PWM_PS.Text = "J1850PWM_PS";
            // 
            // lblJ1850PWM
            // 
            this.lblJ1850PWM.AutoSize = true;
            this.lblJ1850PWM.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJ1850PWM.Location = new System.Drawing.Point(27, 0);
            this.lblJ1850PWM.Name = "lblJ1850PWM";
            this.lblJ1850PWM.Size = new System.Drawing.Size(90, 21);
            this.lblJ1850PWM.TabIndex = 57;
            this.lblJ1850PWM.Text = "J1850PWM";
            // 
            // lblJ1850VPW_PS
            // 
            this.lblJ1850VPW_PS.AutoSize = true;
            this.lblJ1850VPW_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJ1850VPW_PS.Location = new System.Drawing.Point(27, 0);
            this.lblJ1850VPW_PS.Name = "lblJ1850VPW_PS";
            this.lblJ1850VPW_PS.Size = new System.Drawing.Size(111, 21);
            this.lblJ1850VPW_PS.TabIndex = 63;
            this.lblJ1850VPW_PS.Text = "J1850VPW_PS";
            // 
            // lblJ1850VPW
            // 
            this.lblJ1850VPW.AutoSize = true;
            this.lblJ1850VPW.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJ1850VPW.Location = new System.Drawing.Point(27, 0);
            this.lblJ1850VPW.Name = "lblJ1850VPW";
            this.lblJ1850VPW.Size = new System.Drawing.Size(86, 21);
            this.lblJ1850VPW.TabIndex = 61;
            this.lblJ1850VPW.Text = "J1850VPW";
            // 
            // lblSCI_A_ENGINE
            // 
            this.lblSCI_A_ENGINE.AutoSize = true;
            this.lblSCI_A_ENGINE.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSCI_A_ENGINE.Location = new System.Drawing.Point(27, 0);
            this.lblSCI_A_ENGINE.Name = "lblSCI_A_ENGINE";
            this.lblSCI_A_ENGINE.Size = new System.Drawing.Size(112, 21);
            this.lblSCI_A_ENGINE.TabIndex = 67;
            this.lblSCI_A_ENGINE.Text = "SCI_A_ENGINE";
            // 
            // lblJ2610_PS
            // 
            this.lblJ2610_PS.AutoSize = true;
            this.lblJ2610_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJ2610_PS.Location = new System.Drawing.Point(27, 0);
            this.lblJ2610_PS.Name = "lblJ2610_PS";
            this.lblJ2610_PS.Size = new System.Drawing.Size(77, 21);
            this.lblJ2610_PS.TabIndex = 65;
            this.lblJ2610_PS.Text = "J2610_PS";
            // 
            // lblSCI_B_ENGINE
            // 
            this.lblSCI_B_ENGINE.AutoSize = true;
            this.lblSCI_B_ENGINE.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSCI_B_ENGINE.Location = new System.Drawing.Point(27, 0);
            this.lblSCI_B_ENGINE.Name = "lblSCI_B_ENGINE";
            this.lblSCI_B_ENGINE.Size = new System.Drawing.Size(111, 21);
            this.lblSCI_B_ENGINE.TabIndex = 71;
            this.lblSCI_B_ENGINE.Text = "SCI_B_ENGINE";
            // 
            // lblSCI_A_TRANS
            // 
            this.lblSCI_A_TRANS.AutoSize = true;
            this.lblSCI_A_TRANS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSCI_A_TRANS.Location = new System.Drawing.Point(27, 0);
            this.lblSCI_A_TRANS.Name = "lblSCI_A_TRANS";
            this.lblSCI_A_TRANS.Size = new System.Drawing.Size(106, 21);
            this.lblSCI_A_TRANS.TabIndex = 69;
            this.lblSCI_A_TRANS.Text = "SCI_A_TRANS";
            // 
            // lblSW_CAN_PS
            // 
            this.lblSW_CAN_PS.AutoSize = true;
            this.lblSW_CAN_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSW_CAN_PS.Location = new System.Drawing.Point(27, 0);
            this.lblSW_CAN_PS.Name = "lblSW_CAN_PS";
            this.lblSW_CAN_PS.Size = new System.Drawing.Size(98, 21);
            this.lblSW_CAN_PS.TabIndex = 75;
            this.lblSW_CAN_PS.Text = "SW_CAN_PS";
            // 
            // lblSCI_B_TRANS
            // 
            this.lblSCI_B_TRANS.AutoSize = true;
            this.lblSCI_B_TRANS.BackColor = System.Drawing.Color.Transparent;
            this.lblSCI_B_TRANS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSCI_B_TRANS.Location = new System.Drawing.Point(27, 0);
            this.lblSCI_B_TRANS.Name = "lblSCI_B_TRANS";
            this.lblSCI_B_TRANS.Size = new System.Drawing.Size(105, 21);
            this.lblSCI_B_TRANS.TabIndex = 73;
            this.lblSCI_B_TRANS.Text = "SCI_B_TRANS";
            // 
            // lblSW_ISO15765_PS
            // 
            this.lblSW_ISO15765_PS.AutoSize = true;
            this.lblSW_ISO15765_PS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSW_ISO15765_PS.Location = new System.Drawing.Point(27, 0);
            this.lblSW_ISO15765_PS.Name = "lblSW_ISO15765_PS";
            this.lblSW_ISO15765_PS.Size = new System.Drawing.Size(136, 21);
            this.lblSW_ISO15765_PS.TabIndex = 78;
            this.lblSW_ISO15765_PS.Text = "SW_ISO15765_PS";
            // 
            // lblLog
            // 
            this.lblLog.AutoSize = true;
            this.lblLog.BackColor = System.Drawing.Color.Transparent;
            this.lblLog.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLog.ForeColor = System.Drawing.Color.FromArgb(45, 85, 155);
            this.lblLog.Location = new System.Drawing.Point(20, 240);
            this.lblLog.Margin = new System.Windows.Forms.Padding(20, 20, 10, 10);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(47, 30);
            this.lblLog.TabIndex = 80;
            this.lblLog.Text = "Log";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(45, 85, 155);
            this.lblInfo.Location = new System.Drawing.Point(20, 80);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(20, 20, 10, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(50, 30);
            this.lblInfo.TabIndex = 82;
            this.lblInfo.Text = "Info";
            // 
            // lblFunctionLibraryValue
            // 
            this.lblFunctionLibraryValue.AutoSize = true;
            this.lblFunctionLibraryValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFunctionLibraryValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFunctionLibraryValue.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblFunctionLibraryValue.Location = new System.Drawing.Point(35, 153);
            this.lblFunctionLibraryValue.Margin = new System.Windows.Forms.Padding(35, 3, 10, 0);
            this.lblFunctionLibraryValue.Name = "lblFunctionLibraryValue";
            this.lblFunctionLibraryValue.Size = new System.Drawing.Size(118, 17);
            this.lblFunctionLibraryValue.TabIndex = 84;
            this.lblFunctionLibraryValue.Text = "C:\\Program Files\\...";
            // 
            // lblFunctionLibraryTitle
            // 
            this.lblFunctionLibraryTitle.AutoSize = true;
            this.lblFunctionLibraryTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFunctionLibraryTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFunctionLibraryTitle.ForeColor = System.Drawing.Color.Black;
            this.lblFunctionLibraryTitle.Location = new System.Drawing.Point(30, 128);
            this.lblFunctionLibraryTitle.Margin = new System.Windows.Forms.Padding(30, 8, 10, 0);
            this.lblFunctionLibraryTitle.Name = "lblFunctionLibraryTitle";
            this.lblFunctionLibraryTitle.Size = new System.Drawing.Size(63, 21);
            this.lblFunctionLibraryTitle.TabIndex = 83;
            this.lblFunctionLibraryTitle.Text = "Libreria";
            // 
            // lblConfigApplicationValue
            // 
            this.lblConfigApplicationValue.AutoSize = true;
            this.lblConfigApplicationValue.BackColor = System.Drawing.Color.Transparent;
            this.lblConfigApplicationValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfigApplicationValue.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblConfigApplicationValue.Location = new System.Drawing.Point(35, 203);
            this.lblConfigApplicationValue.Margin = new System.Windows.Forms.Padding(35, 3, 10, 0);
            this.lblConfigApplicationValue.Name = "lblConfigApplicationValue";
            this.lblConfigApplicationValue.Size = new System.Drawing.Size(118, 17);
            this.lblConfigApplicationValue.TabIndex = 86;
            this.lblConfigApplicationValue.Text = "C:\\Program Files\\...";
            // 
            // lblConfigApplicationTitle
            // 
            this.lblConfigApplicationTitle.AutoSize = true;
            this.lblConfigApplicationTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblConfigApplicationTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfigApplicationTitle.ForeColor = System.Drawing.Color.Black;
            this.lblConfigApplicationTitle.Location = new System.Drawing.Point(30, 178);
            this.lblConfigApplicationTitle.Margin = new System.Windows.Forms.Padding(30, 8, 10, 0);
            this.lblConfigApplicationTitle.Name = "lblConfigApplicationTitle";
            this.lblConfigApplicationTitle.Size = new System.Drawing.Size(222, 21);
            this.lblConfigApplicationTitle.TabIndex = 85;
            this.lblConfigApplicationTitle.Text = "Applicazione di configurazione";
            // 
            // llblOpen
            // 
            this.llblOpen.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.llblOpen.AutoSize = true;
            this.llblOpen.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.llblOpen.LinkColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.llblOpen.Location = new System.Drawing.Point(45, 0);
            this.llblOpen.Name = "llblOpen";
            this.llblOpen.Size = new System.Drawing.Size(18, 17);
            this.llblOpen.TabIndex = 86;
            this.llblOpen.TabStop = true;
            this.llblOpen.Text = "--";
            this.llblOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblOpen_LinkClicked);
            // 
            // llblChange
            // 
            this.llblChange.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.llblChange.AutoSize = true;
            this.llblChange.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.llblChange.LinkColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.llblChange.Location = new System.Drawing.Point(21, 0);
            this.llblChange.Name = "llblChange";
            this.llblChange.Size = new System.Drawing.Size(18, 17);
            this.llblChange.TabIndex = 80;
            this.llblChange.TabStop = true;
            this.llblChange.Text = "--";
            this.llblChange.Visible = false;
            this.llblChange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblChange_LinkClicked);
            this.llblChange.Resize += new System.EventHandler(this.llblChange_Resize);
            // 
            // chkLogEnable
            // 
            this.chkLogEnable.AutoSize = true;
            this.chkLogEnable.BackColor = System.Drawing.Color.Transparent;
            this.chkLogEnable.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLogEnable.Location = new System.Drawing.Point(30, 285);
            this.chkLogEnable.Margin = new System.Windows.Forms.Padding(30, 5, 10, 0);
            this.chkLogEnable.Name = "chkLogEnable";
            this.chkLogEnable.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkLogEnable.Size = new System.Drawing.Size(194, 25);
            this.chkLogEnable.TabIndex = 85;
            this.chkLogEnable.Text = "Abilita log della libreria";
            this.chkLogEnable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLogEnable.UseVisualStyleBackColor = false;
            // 
            // lblLogPath
            // 
            this.lblLogPath.AutoSize = true;
            this.lblLogPath.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblLogPath.Location = new System.Drawing.Point(0, 0);
            this.lblLogPath.Margin = new System.Windows.Forms.Padding(0);
            this.lblLogPath.Name = "lblLogPath";
            this.lblLogPath.Size = new System.Drawing.Size(18, 17);
            this.lblLogPath.TabIndex = 84;
            this.lblLogPath.Text = "--";
            this.lblLogPath.Resize += new System.EventHandler(this.lblLogPath_Resize);
            // 
            // pbxCAN
            // 
            this.pbxCAN.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxCAN.Location = new System.Drawing.Point(0, 0);
            this.pbxCAN.Margin = new System.Windows.Forms.Padding(0);
            this.pbxCAN.Name = "pbxCAN";
            this.pbxCAN.Size = new System.Drawing.Size(24, 24);
            this.pbxCAN.TabIndex = 42;
            this.pbxCAN.TabStop = false;
            // 
            // pbxSW_ISO15765_PS
            // 
            this.pbxSW_ISO15765_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxSW_ISO15765_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxSW_ISO15765_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxSW_ISO15765_PS.Name = "pbxSW_ISO15765_PS";
            this.pbxSW_ISO15765_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxSW_ISO15765_PS.TabIndex = 79;
            this.pbxSW_ISO15765_PS.TabStop = false;
            // 
            // pbxCAN_PS
            // 
            this.pbxCAN_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxCAN_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxCAN_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxCAN_PS.Name = "pbxCAN_PS";
            this.pbxCAN_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxCAN_PS.TabIndex = 44;
            this.pbxCAN_PS.TabStop = false;
            // 
            // pbxSW_CAN_PS
            // 
            this.pbxSW_CAN_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxSW_CAN_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxSW_CAN_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxSW_CAN_PS.Name = "pbxSW_CAN_PS";
            this.pbxSW_CAN_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxSW_CAN_PS.TabIndex = 76;
            this.pbxSW_CAN_PS.TabStop = false;
            // 
            // pbxISO14230
            // 
            this.pbxISO14230.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxISO14230.Location = new System.Drawing.Point(0, 0);
            this.pbxISO14230.Margin = new System.Windows.Forms.Padding(0);
            this.pbxISO14230.Name = "pbxISO14230";
            this.pbxISO14230.Size = new System.Drawing.Size(24, 24);
            this.pbxISO14230.TabIndex = 46;
            this.pbxISO14230.TabStop = false;
            // 
            // pbxSCI_B_TRANS
            // 
            this.pbxSCI_B_TRANS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxSCI_B_TRANS.Location = new System.Drawing.Point(0, 0);
            this.pbxSCI_B_TRANS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxSCI_B_TRANS.Name = "pbxSCI_B_TRANS";
            this.pbxSCI_B_TRANS.Size = new System.Drawing.Size(24, 24);
            this.pbxSCI_B_TRANS.TabIndex = 74;
            this.pbxSCI_B_TRANS.TabStop = false;
            // 
            // pbxISO14230_PS
            // 
            this.pbxISO14230_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxISO14230_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxISO14230_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxISO14230_PS.Name = "pbxISO14230_PS";
            this.pbxISO14230_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxISO14230_PS.TabIndex = 48;
            this.pbxISO14230_PS.TabStop = false;
            // 
            // pbxSCI_B_ENGINE
            // 
            this.pbxSCI_B_ENGINE.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxSCI_B_ENGINE.Location = new System.Drawing.Point(0, 0);
            this.pbxSCI_B_ENGINE.Margin = new System.Windows.Forms.Padding(0);
            this.pbxSCI_B_ENGINE.Name = "pbxSCI_B_ENGINE";
            this.pbxSCI_B_ENGINE.Size = new System.Drawing.Size(24, 24);
            this.pbxSCI_B_ENGINE.TabIndex = 72;
            this.pbxSCI_B_ENGINE.TabStop = false;
            // 
            // pbxISO15765
            // 
            this.pbxISO15765.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxISO15765.Location = new System.Drawing.Point(0, 0);
            this.pbxISO15765.Margin = new System.Windows.Forms.Padding(0);
            this.pbxISO15765.Name = "pbxISO15765";
            this.pbxISO15765.Size = new System.Drawing.Size(24, 24);
            this.pbxISO15765.TabIndex = 50;
            this.pbxISO15765.TabStop = false;
            // 
            // pbxSCI_A_TRANS
            // 
            this.pbxSCI_A_TRANS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxSCI_A_TRANS.Location = new System.Drawing.Point(0, 0);
            this.pbxSCI_A_TRANS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxSCI_A_TRANS.Name = "pbxSCI_A_TRANS";
            this.pbxSCI_A_TRANS.Size = new System.Drawing.Size(24, 24);
            this.pbxSCI_A_TRANS.TabIndex = 70;
            this.pbxSCI_A_TRANS.TabStop = false;
            // 
            // pbxISO15765_PS
            // 
            this.pbxISO15765_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxISO15765_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxISO15765_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxISO15765_PS.Name = "pbxISO15765_PS";
            this.pbxISO15765_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxISO15765_PS.TabIndex = 52;
            this.pbxISO15765_PS.TabStop = false;
            // 
            // pbxSCI_A_ENGINE
            // 
            this.pbxSCI_A_ENGINE.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxSCI_A_ENGINE.Location = new System.Drawing.Point(0, 0);
            this.pbxSCI_A_ENGINE.Margin = new System.Windows.Forms.Padding(0);
            this.pbxSCI_A_ENGINE.Name = "pbxSCI_A_ENGINE";
            this.pbxSCI_A_ENGINE.Size = new System.Drawing.Size(24, 24);
            this.pbxSCI_A_ENGINE.TabIndex = 68;
            this.pbxSCI_A_ENGINE.TabStop = false;
            // 
            // pbxISO9141
            // 
            this.pbxISO9141.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxISO9141.Location = new System.Drawing.Point(0, 0);
            this.pbxISO9141.Margin = new System.Windows.Forms.Padding(0);
            this.pbxISO9141.Name = "pbxISO9141";
            this.pbxISO9141.Size = new System.Drawing.Size(24, 24);
            this.pbxISO9141.TabIndex = 54;
            this.pbxISO9141.TabStop = false;
            // 
            // pbxJ2610_PS
            // 
            this.pbxJ2610_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxJ2610_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxJ2610_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxJ2610_PS.Name = "pbxJ2610_PS";
            this.pbxJ2610_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxJ2610_PS.TabIndex = 66;
            this.pbxJ2610_PS.TabStop = false;
            // 
            // pbxISO9141_PS
            // 
            this.pbxISO9141_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxISO9141_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxISO9141_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxISO9141_PS.Name = "pbxISO9141_PS";
            this.pbxISO9141_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxISO9141_PS.TabIndex = 56;
            this.pbxISO9141_PS.TabStop = false;
            // 
            // pbxJ1850VPW_PS
            // 
            this.pbxJ1850VPW_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxJ1850VPW_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxJ1850VPW_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxJ1850VPW_PS.Name = "pbxJ1850VPW_PS";
            this.pbxJ1850VPW_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxJ1850VPW_PS.TabIndex = 64;
            this.pbxJ1850VPW_PS.TabStop = false;
            // 
            // pbxJ1850PWM
            // 
            this.pbxJ1850PWM.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxJ1850PWM.Location = new System.Drawing.Point(0, 0);
            this.pbxJ1850PWM.Margin = new System.Windows.Forms.Padding(0);
            this.pbxJ1850PWM.Name = "pbxJ1850PWM";
            this.pbxJ1850PWM.Size = new System.Drawing.Size(24, 24);
            this.pbxJ1850PWM.TabIndex = 58;
            this.pbxJ1850PWM.TabStop = false;
            // 
            // pbxJ1850VPW
            // 
            this.pbxJ1850VPW.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxJ1850VPW.Location = new System.Drawing.Point(0, 0);
            this.pbxJ1850VPW.Margin = new System.Windows.Forms.Padding(0);
            this.pbxJ1850VPW.Name = "pbxJ1850VPW";
            this.pbxJ1850VPW.Size = new System.Drawing.Size(24, 24);
            this.pbxJ1850VPW.TabIndex = 62;
            this.pbxJ1850VPW.TabStop = false;
            // 
            // pbxJ1850PWM_PS
            // 
            this.pbxJ1850PWM_PS.Image = global::Jalvefen.Passthru.Utility.Properties.Resources.clear_gray_24;
            this.pbxJ1850PWM_PS.Location = new System.Drawing.Point(0, 0);
            this.pbxJ1850PWM_PS.Margin = new System.Windows.Forms.Padding(0);
            this.pbxJ1850PWM_PS.Name = "pbxJ1850PWM_PS";
            this.pbxJ1850PWM_PS.Size = new System.Drawing.Size(24, 24);
            this.pbxJ1850PWM_PS.TabIndex = 60;
            this.pbxJ1850PWM_PS.TabStop = false;
            // 
            // tbllypnlMain
            // 
            this.tbllypnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbllypnlMain.BackColor = System.Drawing.Color.Transparent;
            this.tbllypnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tbllypnlMain.ColumnCount = 1;
            this.tbllypnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbllypnlMain.Controls.Add(this.chkLogEnable, 0, 7);
            this.tbllypnlMain.Controls.Add(this.flwlypnlLog, 0, 8);
            this.tbllypnlMain.Controls.Add(this.flwlypnlISO_15765_PS, 0, 28);
            this.tbllypnlMain.Controls.Add(this.flwlypnlSW_CAN_PS, 0, 27);
            this.tbllypnlMain.Controls.Add(this.flwlypnlCAN_PS, 0, 11);
            this.tbllypnlMain.Controls.Add(this.flwlypnlSCI_B_TRANS, 0, 26);
            this.tbllypnlMain.Controls.Add(this.flwlypnlSCI_B_ENGINE, 0, 25);
            this.tbllypnlMain.Controls.Add(this.flwlypnlCAN, 0, 10);
            this.tbllypnlMain.Controls.Add(this.flwlypnlSCI_A_TRANS, 0, 24);
            this.tbllypnlMain.Controls.Add(this.flwlypnlSCI_A_ENGINE, 0, 23);
            this.tbllypnlMain.Controls.Add(this.flwlypnlJ2610_PS, 0, 22);
            this.tbllypnlMain.Controls.Add(this.lblConfigApplicationValue, 0, 5);
            this.tbllypnlMain.Controls.Add(this.flwlypnlJ1850VPW_PS, 0, 21);
            this.tbllypnlMain.Controls.Add(this.flwlypnlJ1850VPW, 0, 20);
            this.tbllypnlMain.Controls.Add(this.lblDescription, 0, 0);
            this.tbllypnlMain.Controls.Add(this.flwlypnlJ1850PWM_PS, 0, 19);
            this.tbllypnlMain.Controls.Add(this.flwlypnlJ1850PWM, 0, 18);
            this.tbllypnlMain.Controls.Add(this.lblConfigApplicationTitle, 0, 4);
            this.tbllypnlMain.Controls.Add(this.flwlypnlISO9141_PS, 0, 17);
            this.tbllypnlMain.Controls.Add(this.lblInfo, 0, 1);
            this.tbllypnlMain.Controls.Add(this.flwlypnlISO9141, 0, 16);
            this.tbllypnlMain.Controls.Add(this.lblLog, 0, 6);
            this.tbllypnlMain.Controls.Add(this.flwlypnlISO15765_PS, 0, 15);
            this.tbllypnlMain.Controls.Add(this.lblFunctionLibraryValue, 0, 3);
            this.tbllypnlMain.Controls.Add(this.flwlypnlISO15765, 0, 14);
            this.tbllypnlMain.Controls.Add(this.lblFunctionLibraryTitle, 0, 2);
            this.tbllypnlMain.Controls.Add(this.flwlypnlISO14230, 0, 12);
            this.tbllypnlMain.Controls.Add(this.flwlypnlISO14230_PS, 0, 13);
            this.tbllypnlMain.Controls.Add(this.lblSupportedProtocols, 0, 9);
            this.tbllypnlMain.Location = new System.Drawing.Point(0, 0);
            this.tbllypnlMain.Name = "tbllypnlMain";
            this.tbllypnlMain.RowCount = 30;
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbllypnlMain.Size = new System.Drawing.Size(749, 1000);
            this.tbllypnlMain.TabIndex = 89;
            // 
            // flwlypnlLog
            // 
            this.flwlypnlLog.AutoSize = true;
            this.flwlypnlLog.BackColor = System.Drawing.Color.Transparent;
            this.flwlypnlLog.Controls.Add(this.lblLogPath);
            this.flwlypnlLog.Controls.Add(this.llblChange);
            this.flwlypnlLog.Controls.Add(this.llblOpen);
            this.flwlypnlLog.Location = new System.Drawing.Point(35, 313);
            this.flwlypnlLog.Margin = new System.Windows.Forms.Padding(35, 3, 10, 0);
            this.flwlypnlLog.Name = "flwlypnlLog";
            this.flwlypnlLog.Size = new System.Drawing.Size(66, 17);
            this.flwlypnlLog.TabIndex = 90;
            // 
            // flwlypnlISO_15765_PS
            // 
            this.flwlypnlISO_15765_PS.AutoSize = true;
            this.flwlypnlISO_15765_PS.BackColor = System.Drawing.Color.Transparent;
            this.flwlypnlISO_15765_PS.Controls.Add(this.pbxSW_ISO15765_PS);
            this.flwlypnlISO_15765_PS.Controls.Add(this.lblSW_ISO15765_PS);
            this.flwlypnlISO_15765_PS.Location = new System.Drawing.Point(35, 933);
            this.flwlypnlISO_15765_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlISO_15765_PS.Name = "flwlypnlISO_15765_PS";
            this.flwlypnlISO_15765_PS.Size = new System.Drawing.Size(166, 24);
            this.flwlypnlISO_15765_PS.TabIndex = 98;
            // 
            // flwlypnlSW_CAN_PS
            // 
            this.flwlypnlSW_CAN_PS.AutoSize = true;
            this.flwlypnlSW_CAN_PS.Controls.Add(this.pbxSW_CAN_PS);
            this.flwlypnlSW_CAN_PS.Controls.Add(this.lblSW_CAN_PS);
            this.flwlypnlSW_CAN_PS.Location = new System.Drawing.Point(35, 903);
            this.flwlypnlSW_CAN_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlSW_CAN_PS.Name = "flwlypnlSW_CAN_PS";
            this.flwlypnlSW_CAN_PS.Size = new System.Drawing.Size(128, 24);
            this.flwlypnlSW_CAN_PS.TabIndex = 97;
            // 
            // flwlypnlCAN_PS
            // 
            this.flwlypnlCAN_PS.AutoSize = true;
            this.flwlypnlCAN_PS.Controls.Add(this.pbxCAN_PS);
            this.flwlypnlCAN_PS.Controls.Add(this.lblCAN_PS);
            this.flwlypnlCAN_PS.Location = new System.Drawing.Point(35, 423);
            this.flwlypnlCAN_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlCAN_PS.Name = "flwlypnlCAN_PS";
            this.flwlypnlCAN_PS.Size = new System.Drawing.Size(97, 24);
            this.flwlypnlCAN_PS.TabIndex = 81;
            // 
            // flwlypnlSCI_B_TRANS
            // 
            this.flwlypnlSCI_B_TRANS.AutoSize = true;
            this.flwlypnlSCI_B_TRANS.Controls.Add(this.pbxSCI_B_TRANS);
            this.flwlypnlSCI_B_TRANS.Controls.Add(this.lblSCI_B_TRANS);
            this.flwlypnlSCI_B_TRANS.Location = new System.Drawing.Point(35, 873);
            this.flwlypnlSCI_B_TRANS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlSCI_B_TRANS.Name = "flwlypnlSCI_B_TRANS";
            this.flwlypnlSCI_B_TRANS.Size = new System.Drawing.Size(135, 24);
            this.flwlypnlSCI_B_TRANS.TabIndex = 96;
            // 
            // flwlypnlSCI_B_ENGINE
            // 
            this.flwlypnlSCI_B_ENGINE.AutoSize = true;
            this.flwlypnlSCI_B_ENGINE.BackColor = System.Drawing.Color.Transparent;
            this.flwlypnlSCI_B_ENGINE.Controls.Add(this.pbxSCI_B_ENGINE);
            this.flwlypnlSCI_B_ENGINE.Controls.Add(this.lblSCI_B_ENGINE);
            this.flwlypnlSCI_B_ENGINE.Location = new System.Drawing.Point(35, 843);
            this.flwlypnlSCI_B_ENGINE.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlSCI_B_ENGINE.Name = "flwlypnlSCI_B_ENGINE";
            this.flwlypnlSCI_B_ENGINE.Size = new System.Drawing.Size(141, 24);
            this.flwlypnlSCI_B_ENGINE.TabIndex = 95;
            // 
            // flwlypnlCAN
            // 
            this.flwlypnlCAN.AutoSize = true;
            this.flwlypnlCAN.Controls.Add(this.pbxCAN);
            this.flwlypnlCAN.Controls.Add(this.lblCAN);
            this.flwlypnlCAN.Location = new System.Drawing.Point(35, 393);
            this.flwlypnlCAN.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlCAN.Name = "flwlypnlCAN";
            this.flwlypnlCAN.Size = new System.Drawing.Size(72, 24);
            this.flwlypnlCAN.TabIndex = 80;
            // 
            // flwlypnlSCI_A_TRANS
            // 
            this.flwlypnlSCI_A_TRANS.AutoSize = true;
            this.flwlypnlSCI_A_TRANS.BackColor = System.Drawing.Color.Transparent;
            this.flwlypnlSCI_A_TRANS.Controls.Add(this.pbxSCI_A_TRANS);
            this.flwlypnlSCI_A_TRANS.Controls.Add(this.lblSCI_A_TRANS);
            this.flwlypnlSCI_A_TRANS.Location = new System.Drawing.Point(35, 813);
            this.flwlypnlSCI_A_TRANS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlSCI_A_TRANS.Name = "flwlypnlSCI_A_TRANS";
            this.flwlypnlSCI_A_TRANS.Size = new System.Drawing.Size(136, 24);
            this.flwlypnlSCI_A_TRANS.TabIndex = 94;
            // 
            // flwlypnlSCI_A_ENGINE
            // 
            this.flwlypnlSCI_A_ENGINE.AutoSize = true;
            this.flwlypnlSCI_A_ENGINE.Controls.Add(this.pbxSCI_A_ENGINE);
            this.flwlypnlSCI_A_ENGINE.Controls.Add(this.lblSCI_A_ENGINE);
            this.flwlypnlSCI_A_ENGINE.Location = new System.Drawing.Point(35, 783);
            this.flwlypnlSCI_A_ENGINE.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlSCI_A_ENGINE.Name = "flwlypnlSCI_A_ENGINE";
            this.flwlypnlSCI_A_ENGINE.Size = new System.Drawing.Size(142, 24);
            this.flwlypnlSCI_A_ENGINE.TabIndex = 93;
            // 
            // flwlypnlJ2610_PS
            // 
            this.flwlypnlJ2610_PS.AutoSize = true;
            this.flwlypnlJ2610_PS.Controls.Add(this.pbxJ2610_PS);
            this.flwlypnlJ2610_PS.Controls.Add(this.lblJ2610_PS);
            this.flwlypnlJ2610_PS.Location = new System.Drawing.Point(35, 753);
            this.flwlypnlJ2610_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlJ2610_PS.Name = "flwlypnlJ2610_PS";
            this.flwlypnlJ2610_PS.Size = new System.Drawing.Size(107, 24);
            this.flwlypnlJ2610_PS.TabIndex = 92;
            // 
            // flwlypnlJ1850VPW_PS
            // 
            this.flwlypnlJ1850VPW_PS.AutoSize = true;
            this.flwlypnlJ1850VPW_PS.Controls.Add(this.pbxJ1850VPW_PS);
            this.flwlypnlJ1850VPW_PS.Controls.Add(this.lblJ1850VPW_PS);
            this.flwlypnlJ1850VPW_PS.Location = new System.Drawing.Point(35, 723);
            this.flwlypnlJ1850VPW_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlJ1850VPW_PS.Name = "flwlypnlJ1850VPW_PS";
            this.flwlypnlJ1850VPW_PS.Size = new System.Drawing.Size(141, 24);
            this.flwlypnlJ1850VPW_PS.TabIndex = 91;
            // 
            // flwlypnlJ1850VPW
            // 
            this.flwlypnlJ1850VPW.AutoSize = true;
            this.flwlypnlJ1850VPW.Controls.Add(this.pbxJ1850VPW);
            this.flwlypnlJ1850VPW.Controls.Add(this.lblJ1850VPW);
            this.flwlypnlJ1850VPW.Location = new System.Drawing.Point(35, 693);
            this.flwlypnlJ1850VPW.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlJ1850VPW.Name = "flwlypnlJ1850VPW";
            this.flwlypnlJ1850VPW.Size = new System.Drawing.Size(116, 24);
            this.flwlypnlJ1850VPW.TabIndex = 90;
            // 
            // flwlypnlJ1850PWM_PS
            // 
            this.flwlypnlJ1850PWM_PS.AutoSize = true;
            this.flwlypnlJ1850PWM_PS.Controls.Add(this.pbxJ1850PWM_PS);
            this.flwlypnlJ1850PWM_PS.Controls.Add(this.lblJ1850PWM_PS);
            this.flwlypnlJ1850PWM_PS.Location = new System.Drawing.Point(35, 663);
            this.flwlypnlJ1850PWM_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlJ1850PWM_PS.Name = "flwlypnlJ1850PWM_PS";
            this.flwlypnlJ1850PWM_PS.Size = new System.Drawing.Size(145, 24);
            this.flwlypnlJ1850PWM_PS.TabIndex = 89;
            // 
            // flwlypnlJ1850PWM
            // 
            this.flwlypnlJ1850PWM.AutoSize = true;
            this.flwlypnlJ1850PWM.Controls.Add(this.pbxJ1850PWM);
            this.flwlypnlJ1850PWM.Controls.Add(this.lblJ1850PWM);
            this.flwlypnlJ1850PWM.Location = new System.Drawing.Point(35, 633);
            this.flwlypnlJ1850PWM.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlJ1850PWM.Name = "flwlypnlJ1850PWM";
            this.flwlypnlJ1850PWM.Size = new System.Drawing.Size(120, 24);
            this.flwlypnlJ1850PWM.TabIndex = 88;
            // 
            // flwlypnlISO9141_PS
            // 
            this.flwlypnlISO9141_PS.AutoSize = true;
            this.flwlypnlISO9141_PS.Controls.Add(this.pbxISO9141_PS);
            this.flwlypnlISO9141_PS.Controls.Add(this.lblISO9141_PS);
            this.flwlypnlISO9141_PS.Location = new System.Drawing.Point(35, 603);
            this.flwlypnlISO9141_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlISO9141_PS.Name = "flwlypnlISO9141_PS";
            this.flwlypnlISO9141_PS.Size = new System.Drawing.Size(126, 24);
            this.flwlypnlISO9141_PS.TabIndex = 87;
            // 
            // flwlypnlISO9141
            // 
            this.flwlypnlISO9141.AutoSize = true;
            this.flwlypnlISO9141.Controls.Add(this.pbxISO9141);
            this.flwlypnlISO9141.Controls.Add(this.lblISO9141);
            this.flwlypnlISO9141.Location = new System.Drawing.Point(35, 573);
            this.flwlypnlISO9141.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlISO9141.Name = "flwlypnlISO9141";
            this.flwlypnlISO9141.Size = new System.Drawing.Size(101, 24);
            this.flwlypnlISO9141.TabIndex = 86;
            // 
            // flwlypnlISO15765_PS
            // 
            this.flwlypnlISO15765_PS.AutoSize = true;
            this.flwlypnlISO15765_PS.Controls.Add(this.pbxISO15765_PS);
            this.flwlypnlISO15765_PS.Controls.Add(this.lblISO15765_PS);
            this.flwlypnlISO15765_PS.Location = new System.Drawing.Point(35, 543);
            this.flwlypnlISO15765_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlISO15765_PS.Name = "flwlypnlISO15765_PS";
            this.flwlypnlISO15765_PS.Size = new System.Drawing.Size(135, 24);
            this.flwlypnlISO15765_PS.TabIndex = 85;
            // 
            // flwlypnlISO15765
            // 
            this.flwlypnlISO15765.AutoSize = true;
            this.flwlypnlISO15765.Controls.Add(this.pbxISO15765);
            this.flwlypnlISO15765.Controls.Add(this.lblISO15765);
            this.flwlypnlISO15765.Location = new System.Drawing.Point(35, 513);
            this.flwlypnlISO15765.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlISO15765.Name = "flwlypnlISO15765";
            this.flwlypnlISO15765.Size = new System.Drawing.Size(110, 24);
            this.flwlypnlISO15765.TabIndex = 84;
            // 
            // flwlypnlISO14230
            // 
            this.flwlypnlISO14230.AutoSize = true;
            this.flwlypnlISO14230.Controls.Add(this.pbxISO14230);
            this.flwlypnlISO14230.Controls.Add(this.lblISO14230);
            this.flwlypnlISO14230.Location = new System.Drawing.Point(35, 453);
            this.flwlypnlISO14230.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlISO14230.Name = "flwlypnlISO14230";
            this.flwlypnlISO14230.Size = new System.Drawing.Size(110, 24);
            this.flwlypnlISO14230.TabIndex = 82;
            // 
            // flwlypnlISO14230_PS
            // 
            this.flwlypnlISO14230_PS.AutoSize = true;
            this.flwlypnlISO14230_PS.Controls.Add(this.pbxISO14230_PS);
            this.flwlypnlISO14230_PS.Controls.Add(this.ISO14230_PS);
            this.flwlypnlISO14230_PS.Location = new System.Drawing.Point(35, 483);
            this.flwlypnlISO14230_PS.Margin = new System.Windows.Forms.Padding(35, 3, 10, 3);
            this.flwlypnlISO14230_PS.Name = "flwlypnlISO14230_PS";
            this.flwlypnlISO14230_PS.Size = new System.Drawing.Size(135, 24);
            this.flwlypnlISO14230_PS.TabIndex = 83;
            // 
            // lblSupportedProtocols
            // 
            this.lblSupportedProtocols.AutoSize = true;
            this.lblSupportedProtocols.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupportedProtocols.ForeColor = System.Drawing.Color.FromArgb(45, 85, 155);
            this.lblSupportedProtocols.Location = new System.Drawing.Point(20, 350);
            this.lblSupportedProtocols.Margin = new System.Windows.Forms.Padding(20, 20, 10, 10);
            this.lblSupportedProtocols.Name = "lblSupportedProtocols";
            this.lblSupportedProtocols.Size = new System.Drawing.Size(200, 30);
            this.lblSupportedProtocols.TabIndex = 40;
            this.lblSupportedProtocols.Text = "Protocolli supportati";
            // 
            // FrmPassthru
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.tbllypnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPassthru";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "--";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPassthru_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPassthru_FormClosed);
            this.Load += new System.EventHandler(this.FrmPassthru_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmPassthru_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbxCAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSW_ISO15765_PS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCAN_PS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSW_CAN_PS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO14230)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSCI_B_TRANS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO14230_PS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSCI_B_ENGINE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO15765)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSCI_A_TRANS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO15765_PS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSCI_A_ENGINE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO9141)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ2610_PS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxISO9141_PS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ1850VPW_PS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ1850PWM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ1850VPW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxJ1850PWM_PS)).EndInit();
            this.tbllypnlMain.ResumeLayout(false);
            this.tbllypnlMain.PerformLayout();
            this.flwlypnlLog.ResumeLayout(false);
            this.flwlypnlLog.PerformLayout();
            this.flwlypnlISO_15765_PS.ResumeLayout(false);
            this.flwlypnlISO_15765_PS.PerformLayout();
            this.flwlypnlSW_CAN_PS.ResumeLayout(false);
            this.flwlypnlSW_CAN_PS.PerformLayout();
            this.flwlypnlCAN_PS.ResumeLayout(false);
            this.flwlypnlCAN_PS.PerformLayout();
            this.flwlypnlSCI_B_TRANS.ResumeLayout(false);
            this.flwlypnlSCI_B_TRANS.PerformLayout();
            this.flwlypnlSCI_B_ENGINE.ResumeLayout(false);
            this.flwlypnlSCI_B_ENGINE.PerformLayout();
            this.flwlypnlCAN.ResumeLayout(false);
            this.flwlypnlCAN.PerformLayout();
            this.flwlypnlSCI_A_TRANS.ResumeLayout(false);
            this.flwlypnlSCI_A_TRANS.PerformLayout();
            this.flwlypnlSCI_A_ENGINE.ResumeLayout(false);
            this.flwlypnlSCI_A_ENGINE.PerformLayout();
            this.flwlypnlJ2610_PS.ResumeLayout(false);
            this.flwlypnlJ2610_PS.PerformLayout();
            this.flwlypnlJ1850VPW_PS.ResumeLayout(false);
            this.flwlypnlJ1850VPW_PS.PerformLayout();
            this.flwlypnlJ1850VPW.ResumeLayout(false);
            this.flwlypnlJ1850VPW.PerformLayout();
            this.flwlypnlJ1850PWM_PS.ResumeLayout(false);
            this.flwlypnlJ1850PWM_PS.PerformLayout();
            this.flwlypnlJ1850PWM.ResumeLayout(false);
            this.flwlypnlJ1850PWM.PerformLayout();
            this.flwlypnlISO9141_PS.ResumeLayout(false);
            this.flwlypnlISO9141_PS.PerformLayout();
            this.flwlypnlISO9141.ResumeLayout(false);
            this.flwlypnlISO9141.PerformLayout();
            this.flwlypnlISO15765_PS.ResumeLayout(false);
            this.flwlypnlISO15765_PS.PerformLayout();
            this.flwlypnlISO15765.ResumeLayout(false);
            this.flwlypnlISO15765.PerformLayout();
            this.flwlypnlISO14230.ResumeLayout(false);
            this.flwlypnlISO14230.PerformLayout();
            this.flwlypnlISO14230_PS.ResumeLayout(false);
            this.flwlypnlISO14230_PS.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList imglSignal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCAN;
        private System.Windows.Forms.PictureBox pbxCAN;
        private System.Windows.Forms.Label lblCAN_PS;
        private System.Windows.Forms.PictureBox pbxCAN_PS;
        private System.Windows.Forms.PictureBox pbxISO14230_PS;
        private System.Windows.Forms.Label ISO14230_PS;
        private System.Windows.Forms.PictureBox pbxISO14230;
        private System.Windows.Forms.Label lblISO14230;
        private System.Windows.Forms.PictureBox pbxISO15765_PS;
        private System.Windows.Forms.Label lblISO15765_PS;
        private System.Windows.Forms.PictureBox pbxISO15765;
        private System.Windows.Forms.Label lblISO15765;
        private System.Windows.Forms.PictureBox pbxISO9141_PS;
        private System.Windows.Forms.Label lblISO9141_PS;
        private System.Windows.Forms.PictureBox pbxISO9141;
        private System.Windows.Forms.Label lblISO9141;
        private System.Windows.Forms.PictureBox pbxJ1850PWM_PS;
        private System.Windows.Forms.Label lblJ1850PWM_PS;
        private System.Windows.Forms.PictureBox pbxJ1850PWM;
        private System.Windows.Forms.Label lblJ1850PWM;
        private System.Windows.Forms.PictureBox pbxJ1850VPW_PS;
        private System.Windows.Forms.Label lblJ1850VPW_PS;
        private System.Windows.Forms.PictureBox pbxJ1850VPW;
        private System.Windows.Forms.Label lblJ1850VPW;
        private System.Windows.Forms.PictureBox pbxSCI_A_ENGINE;
        private System.Windows.Forms.Label lblSCI_A_ENGINE;
        private System.Windows.Forms.PictureBox pbxJ2610_PS;
        private System.Windows.Forms.Label lblJ2610_PS;
        private System.Windows.Forms.PictureBox pbxSCI_B_ENGINE;
        private System.Windows.Forms.Label lblSCI_B_ENGINE;
        private System.Windows.Forms.PictureBox pbxSCI_A_TRANS;
        private System.Windows.Forms.Label lblSCI_A_TRANS;
        private System.Windows.Forms.PictureBox pbxSW_CAN_PS;
        private System.Windows.Forms.Label lblSW_CAN_PS;
        private System.Windows.Forms.PictureBox pbxSCI_B_TRANS;
        private System.Windows.Forms.Label lblSCI_B_TRANS;
        private System.Windows.Forms.PictureBox pbxSW_ISO15765_PS;
        private System.Windows.Forms.Label lblSW_ISO15765_PS;
        private System.Windows.Forms.Label lblLog;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblFunctionLibraryValue;
        private System.Windows.Forms.Label lblFunctionLibraryTitle;
        private System.Windows.Forms.Label lblConfigApplicationValue;
        private System.Windows.Forms.Label lblConfigApplicationTitle;
        private System.Windows.Forms.Label lblLogPath;
        private System.Windows.Forms.CheckBox chkLogEnable;
        private System.Windows.Forms.LinkLabel llblChange;
        private System.Windows.Forms.LinkLabel llblOpen;
        private System.Windows.Forms.TableLayoutPanel tbllypnlMain;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlLog;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlISO_15765_PS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlSW_CAN_PS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlCAN_PS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlSCI_B_TRANS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlSCI_B_ENGINE;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlCAN;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlSCI_A_TRANS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlSCI_A_ENGINE;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlJ2610_PS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlJ1850VPW_PS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlJ1850VPW;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlJ1850PWM_PS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlJ1850PWM;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlISO9141_PS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlISO9141;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlISO15765_PS;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlISO15765;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlISO14230;
        private System.Windows.Forms.FlowLayoutPanel flwlypnlISO14230_PS;
        private System.Windows.Forms.Label lblSupportedProtocols;
    }
}
