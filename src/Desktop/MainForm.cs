/*
 * Hosts the main window of an invoice management program. A menu bar, a toolbar and a tree in the
 * left panel of a split container all lead to the same actions, which either swap the single view
 * shown in the right panel or open a modal dialog. MainForm_Load builds the tree from node fields
 * and reads the static USERKIND, which must be set beforehand, to decide which admin-only nodes
 * and menu items appear; USERNAME sits beside it as shared login state. treeView1_NodeMouseClick
 * matches the clicked node by reference, and the menu and toolbar handlers repeat its branches.
 * Backup and compaction both work on hospital.mdb in the program folder.
 */
using System; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Reflection;

namespace hospital
{ 
	/// <summary> 
	/// MainForm 主程序窗体
	/// </summary> 
	public class MainForm : System.Windows.Forms.Form
	{
		//登录用户名称
		public static string USERNAME;
		//登录用户权限
		public static string USERKIND;
		/// <summary>
		/// InitializeComponent wires these buttons' Click events to the shared handlers below, so
		/// one handler can serve a toolbar button, a menu item and the matching tree node at once.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton DangAnGuanLi1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton TongJiReport1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton AllReport1;
		private System.Windows.Forms.ToolStripButton WeiJian1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton UserPassword1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton DataBak1;
		private System.Windows.Forms.ToolStripButton DataYaSuo1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton Help1;
		private System.Windows.Forms.ToolStripButton Exit1;
		private System.Windows.Forms.ToolStripMenuItem Menu_DataRar;
		private System.Windows.Forms.ToolStripMenuItem Menu_DataBak;
		private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem About;
		private System.Windows.Forms.ToolStripMenuItem 数据维护ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 统计ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem TongJi;
		private System.Windows.Forms.ToolStripMenuItem Menu_LiuShui;
		private System.Windows.Forms.ToolStripMenuItem Menu_ZuoFei_List;
		private System.Windows.Forms.ToolStripMenuItem Menu_MingXi;
		private System.Windows.Forms.ToolStripMenuItem 档案管理ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Menu_Invoice_In;
		private System.Windows.Forms.ToolStripMenuItem Menu_Invoice_ShouFei;
		private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Menu_Hospital;
		private System.Windows.Forms.ToolStripMenuItem Menu_KeShi;
		private System.Windows.Forms.ToolStripMenuItem Menu_User;
		private System.Windows.Forms.ToolStripMenuItem Menu_PWD;
		/// <summary>
		/// Panel1 holds treeView1. Panel2 holds at most one view at a time, put there by the
		/// handlers below after they clear it.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainer1;
		/// <summary>
		/// The designer adds no nodes; they are added only in MainForm_Load. InitializeComponent
		/// wires NodeMouseClick to treeView1_NodeMouseClick.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ToolStripMenuItem Menu_Print;
		private System.Windows.Forms.ToolStripMenuItem Menu_DataInit;
		private System.Windows.Forms.ToolStripMenuItem Menu_MenZhen_XiangQing;
		private System.Windows.Forms.ToolStripMenuItem Menu_ZhuYuan_XiangQing;
		private System.Windows.Forms.ToolStripMenuItem Menu_MenZhen_In;
		private System.Windows.Forms.ToolStripMenuItem Menu_ZhuYuan_In;
		private System.Windows.Forms.ToolStripMenuItem Menu_MenZhen_ShouFei;
		private System.Windows.Forms.ToolStripMenuItem Menu_ZhuYuan_ShouFei;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripMenuItem Menu_Invoice_ZuoFei;
		private System.Windows.Forms.ToolStripMenuItem 发票管理ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 发票入库ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 门诊发票ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 住院发票ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 开票收费ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 门诊发票ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 住院发票ToolStripMenuItem1;
		/// <summary>
		/// Carries the five top-level menus 发票管理, 统计查询, 系统设置, 数据维护 and 帮助, each filled with its
		/// drop-down items in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripMenuItem 发票管理ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 发票入库ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 门诊发票ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem 住院发票ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem 开票收费ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 门诊发票ToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem 住院发票ToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem 发票作废ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 统计查询ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 发票查询ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 门诊发票ToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem 住院发票ToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem 发票使用流水帐ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 作废发票列表ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 发票使用明细表ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 单位名称ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 科室名称ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 用户设置ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 密码修改ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 打印设置ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 数据维护ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 数据备份ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 数据压缩与修复ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 数据初始化ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 关于本系统ToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButton22;
		private System.Windows.Forms.ToolStripButton toolStripButton21;
		private System.Windows.Forms.ToolStripButton toolStripButton19;
		private System.Windows.Forms.ToolStripButton toolStripButton18;
		private System.Windows.Forms.ToolStripButton toolStripButton17;
		private System.Windows.Forms.ToolStripButton toolStripButton16;
		private System.Windows.Forms.ToolStripButton toolStripButton15;
		private System.Windows.Forms.ToolStripButton toolStripButton14;
		private System.Windows.Forms.ToolStripButton toolStripButton13;
		private System.Windows.Forms.ToolStripButton toolStripButton12;
		private System.Windows.Forms.ToolStripButton toolStripButton11;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 生成综合报表ToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripMenuItem 注册ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 帮助文件ToolStripMenuItem; 
		
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		//设置树状目录 
		TreeNode SystemSetup = new TreeNode("系统设置");
		/// <summary>
		/// The nodes are kept as fields so the click handler can match them by reference. Several
		/// nodes share the text 门诊发票, so the text alone cannot tell them apart.
		/// </summary>
		TreeNode DanWeiName = new TreeNode("单位名称");
		TreeNode KeShiName = new TreeNode("科室名称");
		TreeNode UserManage = new TreeNode("用户管理");
		TreeNode UpdatePWD=new TreeNode("密码修改");
		TreeNode PrintFit= new TreeNode("打印设置");
		 
		/// <summary>
		/// Group nodes such as FaPiaoManage, InInvoice and KaiInvoice have no branch in
		/// treeView1_NodeMouseClick, so clicking one does nothing beyond the tree's own selection
		/// and expanding.
		/// </summary>
		TreeNode FaPiaoManage = new TreeNode("发票管理");
		TreeNode InInvoice = new TreeNode("发票入库");
		TreeNode MenZhenIn = new TreeNode("门诊发票");
		TreeNode ZhuYuanIn = new TreeNode("住院发票");
		TreeNode KaiInvoice = new TreeNode("开据发票");
		/// <summary>
		/// MenZhenOut opens the outpatient charging view, MenZhenIn opens FaPiaoIn with kind "0",
		/// and MenZhenXiangQing opens the outpatient details view.
		/// </summary>
		TreeNode MenZhenOut = new TreeNode("门诊发票");
		TreeNode ZhuYuanOut = new TreeNode("住院发票");
		TreeNode ZuoFeiInvoice = new TreeNode("发票作废");
		
		TreeNode TongJiInvoice = new TreeNode("统计查询");
		TreeNode InvoiceXiangQing = new TreeNode("查看发票详情");
			
	    TreeNode MenZhenXiangQing = new TreeNode("门诊发票");
		TreeNode ZhuYuanXiangQing = new TreeNode("住院发票");

		TreeNode InvoiceLiuShui = new TreeNode("发票开据明细表");
		TreeNode InvoiceZuoFeiList = new TreeNode("作废发票列表");
		TreeNode InvoiceMingXi = new TreeNode("发票使用情况统计表");
		/// <summary>
		/// Opens the same report dialog as the 生成综合报表 menu item and toolStripButton5, which both go
		/// through Make_ZongHe_Report_Click.
		/// </summary>
		TreeNode ReportData = new TreeNode("生成综合报表");
		
		TreeNode DataWeiHu = new TreeNode("数据维护");
		TreeNode DataBackup = new TreeNode("数据备份");
		/// <summary>
		/// Joins the tree only for the two admin kinds, so non-admins have no tree path to the data
		/// initialization dialog.
		/// </summary>
		TreeNode DataInit = new TreeNode("数据初始化");
		TreeNode DataRar = new TreeNode("数据压缩与修复"); 
		//构造函数
        public MainForm() 
		{ 
			// Creates splitContainer1 and every other control, so it has to run before the
			// ControlRemoved handler below is attached to Panel2.
			InitializeComponent(); 
			// A view taken out of Panel2 is never shown again, so its window handles are released.
			splitContainer1.Panel2.ControlRemoved += delegate(object sender, ControlEventArgs e) { e.Control.Dispose(); };
		} 
		#region Dispose
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Form disposes its child controls, which includes the view left in Panel2
			// when the window is closed.
			base.Dispose(disposing);
		}
		#endregion
		
		#region InitializeComponent
		/// <summary>
		/// 设计器支持所需的方法。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.About = new System.Windows.Forms.ToolStripMenuItem();
			this.数据维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_DataBak = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_DataRar = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_DataInit = new System.Windows.Forms.ToolStripMenuItem();
			this.统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TongJi = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_MenZhen_XiangQing = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_ZhuYuan_XiangQing = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_LiuShui = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_ZuoFei_List = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_MingXi = new System.Windows.Forms.ToolStripMenuItem();
			this.档案管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Invoice_In = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_MenZhen_In = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_ZhuYuan_In = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Invoice_ShouFei = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_MenZhen_ShouFei = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_ZhuYuan_ShouFei = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Invoice_ZuoFei = new System.Windows.Forms.ToolStripMenuItem();
			this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Hospital = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_KeShi = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_User = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_PWD = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.DataYaSuo1 = new System.Windows.Forms.ToolStripButton();
			this.发票管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.发票入库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.门诊发票ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.住院发票ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.开票收费ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.门诊发票ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.住院发票ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.发票管理ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.发票入库ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.门诊发票ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.住院发票ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.开票收费ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.门诊发票ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.住院发票ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.发票作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.统计查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.发票查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.门诊发票ToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.住院发票ToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.发票使用流水帐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.作废发票列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.发票使用明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.生成综合报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.系统设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.单位名称ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.科室名称ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.用户设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.密码修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.打印设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.数据维护ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.数据备份ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.数据压缩与修复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.数据初始化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.帮助ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.关于本系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.注册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton22 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
			this.DangAnGuanLi1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.TongJiReport1 = new System.Windows.Forms.ToolStripButton();
			this.AllReport1 = new System.Windows.Forms.ToolStripButton();
			this.WeiJian1 = new System.Windows.Forms.ToolStripButton();
			this.UserPassword1 = new System.Windows.Forms.ToolStripButton();
			this.DataBak1 = new System.Windows.Forms.ToolStripButton();
			this.Help1 = new System.Windows.Forms.ToolStripButton();
			this.Exit1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.帮助文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
			// 
			// 帮助ToolStripMenuItem
			// 
			this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.About});
			this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
			this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.帮助ToolStripMenuItem.Text = "帮助";
			// 
			// About
			// 
			this.About.Image = ((System.Drawing.Image)(resources.GetObject("About.Image")));
			this.About.Name = "About";
			this.About.Size = new System.Drawing.Size(122, 22);
			this.About.Text = "关于系统";
			this.About.Click += new System.EventHandler(this.About_Click);
			// 
			// 数据维护ToolStripMenuItem
			// 
			this.数据维护ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Menu_DataBak,
				this.Menu_DataRar,
				this.Menu_DataInit});
			this.数据维护ToolStripMenuItem.Name = "数据维护ToolStripMenuItem";
			this.数据维护ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.数据维护ToolStripMenuItem.Text = "数据维护";
			// 
			// Menu_DataBak
			// 
			this.Menu_DataBak.Image = ((System.Drawing.Image)(resources.GetObject("Menu_DataBak.Image")));
			this.Menu_DataBak.Name = "Menu_DataBak";
			this.Menu_DataBak.Size = new System.Drawing.Size(158, 22);
			this.Menu_DataBak.Text = "数据备份";
			this.Menu_DataBak.Click += new System.EventHandler(this.Menu_DataBak_Click);
			// 
			// Menu_DataRar
			// 
			this.Menu_DataRar.Image = ((System.Drawing.Image)(resources.GetObject("Menu_DataRar.Image")));
			this.Menu_DataRar.Name = "Menu_DataRar";
			this.Menu_DataRar.Size = new System.Drawing.Size(158, 22);
			this.Menu_DataRar.Text = "数据压缩与恢复";
			this.Menu_DataRar.Click += new System.EventHandler(this.Menu_DataRar_Click);
			// 
			// Menu_DataInit
			// 
			this.Menu_DataInit.Name = "Menu_DataInit";
			this.Menu_DataInit.Size = new System.Drawing.Size(158, 22);
			this.Menu_DataInit.Text = "数据初始化";
			this.Menu_DataInit.Click += new System.EventHandler(this.Menu_DataInit_Click);
			// 
			// 统计ToolStripMenuItem
			// 
			this.统计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.TongJi,
				this.Menu_LiuShui,
				this.Menu_ZuoFei_List,
				this.Menu_MingXi});
			this.统计ToolStripMenuItem.Name = "统计ToolStripMenuItem";
			this.统计ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.统计ToolStripMenuItem.Text = "统计查询";
			// 
			// TongJi
			// 
			this.TongJi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Menu_MenZhen_XiangQing,
				this.Menu_ZhuYuan_XiangQing});
			this.TongJi.Image = ((System.Drawing.Image)(resources.GetObject("TongJi.Image")));
			this.TongJi.Name = "TongJi";
			this.TongJi.Size = new System.Drawing.Size(158, 22);
			this.TongJi.Text = "查看发票详情";
			// 
			// Menu_MenZhen_XiangQing
			// 
			this.Menu_MenZhen_XiangQing.Name = "Menu_MenZhen_XiangQing";
			this.Menu_MenZhen_XiangQing.Size = new System.Drawing.Size(122, 22);
			this.Menu_MenZhen_XiangQing.Text = "门诊发票";
			this.Menu_MenZhen_XiangQing.Click += new System.EventHandler(this.Menu_MenZhen_XiangQing_Click);
			// 
			// Menu_ZhuYuan_XiangQing
			// 
			this.Menu_ZhuYuan_XiangQing.Name = "Menu_ZhuYuan_XiangQing";
			this.Menu_ZhuYuan_XiangQing.Size = new System.Drawing.Size(122, 22);
			this.Menu_ZhuYuan_XiangQing.Text = "住院发票";
			this.Menu_ZhuYuan_XiangQing.Click += new System.EventHandler(this.Menu_ZhuYuan_XiangQing_Click);
			// 
			// Menu_LiuShui
			// 
			this.Menu_LiuShui.Name = "Menu_LiuShui";
			this.Menu_LiuShui.Size = new System.Drawing.Size(158, 22);
			this.Menu_LiuShui.Text = "发票使用流水帐";
			this.Menu_LiuShui.Click += new System.EventHandler(this.Menu_LiuShui_Click);
			// 
			// Menu_ZuoFei_List
			// 
			this.Menu_ZuoFei_List.Name = "Menu_ZuoFei_List";
			this.Menu_ZuoFei_List.Size = new System.Drawing.Size(158, 22);
			this.Menu_ZuoFei_List.Text = "作废发票列表";
			this.Menu_ZuoFei_List.Click += new System.EventHandler(this.Menu_ZuoFei_List_Click);
			// 
			// Menu_MingXi
			// 
			this.Menu_MingXi.Name = "Menu_MingXi";
			this.Menu_MingXi.Size = new System.Drawing.Size(158, 22);
			this.Menu_MingXi.Text = "发票使用明细表";
			this.Menu_MingXi.Click += new System.EventHandler(this.Menu_MingXi_Click);
			// 
			// 档案管理ToolStripMenuItem
			// 
			this.档案管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Menu_Invoice_In,
				this.Menu_Invoice_ShouFei,
				this.Menu_Invoice_ZuoFei});
			this.档案管理ToolStripMenuItem.Name = "档案管理ToolStripMenuItem";
			this.档案管理ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.档案管理ToolStripMenuItem.Text = "发票管理";
			// 
			// Menu_Invoice_In
			// 
			this.Menu_Invoice_In.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Menu_MenZhen_In,
				this.Menu_ZhuYuan_In});
			this.Menu_Invoice_In.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Invoice_In.Image")));
			this.Menu_Invoice_In.Name = "Menu_Invoice_In";
			this.Menu_Invoice_In.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
			this.Menu_Invoice_In.Size = new System.Drawing.Size(157, 22);
			this.Menu_Invoice_In.Text = "发票入库";
			// 
			// Menu_MenZhen_In
			// 
			this.Menu_MenZhen_In.Name = "Menu_MenZhen_In";
			this.Menu_MenZhen_In.Size = new System.Drawing.Size(122, 22);
			this.Menu_MenZhen_In.Text = "门诊发票";
			this.Menu_MenZhen_In.Click += new System.EventHandler(this.Menu_MenZhen_In_Click);
			// 
			// Menu_ZhuYuan_In
			// 
			this.Menu_ZhuYuan_In.Name = "Menu_ZhuYuan_In";
			this.Menu_ZhuYuan_In.Size = new System.Drawing.Size(122, 22);
			this.Menu_ZhuYuan_In.Text = "住院发票";
			this.Menu_ZhuYuan_In.Click += new System.EventHandler(this.Menu_ZhuYuan_In_Click);
			// 
			// Menu_Invoice_ShouFei
			// 
			this.Menu_Invoice_ShouFei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Menu_MenZhen_ShouFei,
				this.Menu_ZhuYuan_ShouFei});
			this.Menu_Invoice_ShouFei.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Invoice_ShouFei.Image")));
			this.Menu_Invoice_ShouFei.Name = "Menu_Invoice_ShouFei";
			this.Menu_Invoice_ShouFei.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
			this.Menu_Invoice_ShouFei.Size = new System.Drawing.Size(157, 22);
			this.Menu_Invoice_ShouFei.Text = "开据发票";
			// 
			// Menu_MenZhen_ShouFei
			// 
			this.Menu_MenZhen_ShouFei.Name = "Menu_MenZhen_ShouFei";
			this.Menu_MenZhen_ShouFei.Size = new System.Drawing.Size(122, 22);
			this.Menu_MenZhen_ShouFei.Text = "门诊发票";
			this.Menu_MenZhen_ShouFei.Click += new System.EventHandler(this.Menu_MenZhen_ShouFei_Click);
			// 
			// Menu_ZhuYuan_ShouFei
			// 
			this.Menu_ZhuYuan_ShouFei.Name = "Menu_ZhuYuan_ShouFei";
			this.Menu_ZhuYuan_ShouFei.Size = new System.Drawing.Size(122, 22);
			this.Menu_ZhuYuan_ShouFei.Text = "住院发票";
			this.Menu_ZhuYuan_ShouFei.Click += new System.EventHandler(this.Menu_ZhuYuan_ShouFei_Click);
			// 
			// Menu_Invoice_ZuoFei
			// 
			this.Menu_Invoice_ZuoFei.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Invoice_ZuoFei.Image")));
			this.Menu_Invoice_ZuoFei.Name = "Menu_Invoice_ZuoFei";
			this.Menu_Invoice_ZuoFei.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
			this.Menu_Invoice_ZuoFei.Size = new System.Drawing.Size(157, 22);
			this.Menu_Invoice_ZuoFei.Text = "发票作废";
			this.Menu_Invoice_ZuoFei.Click += new System.EventHandler(this.Menu_Invoice_ZuoFei_Click);
			// 
			// 设置ToolStripMenuItem
			// 
			this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Menu_Hospital,
				this.Menu_KeShi,
				this.Menu_User,
				this.Menu_PWD,
				this.Menu_Print});
			this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
			this.设置ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.设置ToolStripMenuItem.Text = "设置";
			// 
			// Menu_Hospital
			// 
			this.Menu_Hospital.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Hospital.Image")));
			this.Menu_Hospital.Name = "Menu_Hospital";
			this.Menu_Hospital.Size = new System.Drawing.Size(122, 22);
			this.Menu_Hospital.Text = "单位名称";
			this.Menu_Hospital.Click += new System.EventHandler(this.Menu_Hospital_Click);
			// 
			// Menu_KeShi
			// 
			this.Menu_KeShi.Name = "Menu_KeShi";
			this.Menu_KeShi.Size = new System.Drawing.Size(122, 22);
			this.Menu_KeShi.Text = "科室名称";
			this.Menu_KeShi.Click += new System.EventHandler(this.Menu_KeShi_Click);
			// 
			// Menu_User
			// 
			this.Menu_User.Name = "Menu_User";
			this.Menu_User.Size = new System.Drawing.Size(122, 22);
			this.Menu_User.Text = "用户管理";
			this.Menu_User.Click += new System.EventHandler(this.Menu_User_Click);
			// 
			// Menu_PWD
			// 
			this.Menu_PWD.Name = "Menu_PWD";
			this.Menu_PWD.Size = new System.Drawing.Size(122, 22);
			this.Menu_PWD.Text = "密码修改";
			this.Menu_PWD.Click += new System.EventHandler(this.Menu_PWD_Click);
			// 
			// Menu_Print
			// 
			this.Menu_Print.Name = "Menu_Print";
			this.Menu_Print.Size = new System.Drawing.Size(122, 22);
			this.Menu_Print.Text = "打印设置";
			this.Menu_Print.Click += new System.EventHandler(this.Menu_Print_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 49);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AutoScroll = true;
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel1.Controls.Add(this.treeView1);
			this.splitContainer1.Panel1MinSize = 100;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Size = new System.Drawing.Size(804, 496);
			this.splitContainer1.SplitterDistance = 134;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 6;
			// 
			// treeView1
			// 
			this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.treeView1.FullRowSelect = true;
			this.treeView1.ItemHeight = 18;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.Scrollable = false;
			this.treeView1.Size = new System.Drawing.Size(177, 503);
			this.treeView1.TabIndex = 0;
			this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
			// 
			// DataYaSuo1
			// 
			this.DataYaSuo1.AutoSize = false;
			this.DataYaSuo1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DataYaSuo1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.DataYaSuo1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DataYaSuo1.Name = "DataYaSuo1";
			this.DataYaSuo1.Size = new System.Drawing.Size(20, 20);
			this.DataYaSuo1.Text = "数据压缩与恢复";
			this.DataYaSuo1.Click += new System.EventHandler(this.Menu_DataRar_Click);
			// 
			// 发票管理ToolStripMenuItem
			// 
			this.发票管理ToolStripMenuItem.Name = "发票管理ToolStripMenuItem";
			this.发票管理ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.发票管理ToolStripMenuItem.Text = "发票管理";
			// 
			// 发票入库ToolStripMenuItem
			// 
			this.发票入库ToolStripMenuItem.Name = "发票入库ToolStripMenuItem";
			this.发票入库ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.发票入库ToolStripMenuItem.Text = "发票入库";
			// 
			// 门诊发票ToolStripMenuItem
			// 
			this.门诊发票ToolStripMenuItem.Name = "门诊发票ToolStripMenuItem";
			this.门诊发票ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.门诊发票ToolStripMenuItem.Text = "门诊发票";
			// 
			// 住院发票ToolStripMenuItem
			// 
			this.住院发票ToolStripMenuItem.Name = "住院发票ToolStripMenuItem";
			this.住院发票ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.住院发票ToolStripMenuItem.Text = "住院发票";
			// 
			// 开票收费ToolStripMenuItem
			// 
			this.开票收费ToolStripMenuItem.Name = "开票收费ToolStripMenuItem";
			this.开票收费ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.开票收费ToolStripMenuItem.Text = "开票收费";
			// 
			// 门诊发票ToolStripMenuItem1
			// 
			this.门诊发票ToolStripMenuItem1.Name = "门诊发票ToolStripMenuItem1";
			this.门诊发票ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.门诊发票ToolStripMenuItem1.Text = "门诊发票";
			// 
			// 住院发票ToolStripMenuItem1
			// 
			this.住院发票ToolStripMenuItem1.Name = "住院发票ToolStripMenuItem1";
			this.住院发票ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.住院发票ToolStripMenuItem1.Text = "住院发票";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.发票管理ToolStripMenuItem1,
				this.统计查询ToolStripMenuItem,
				this.系统设置ToolStripMenuItem,
				this.数据维护ToolStripMenuItem1,
				this.帮助ToolStripMenuItem1});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(804, 24);
			this.menuStrip1.TabIndex = 3;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// 发票管理ToolStripMenuItem1
			// 
			this.发票管理ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.发票入库ToolStripMenuItem1,
				this.开票收费ToolStripMenuItem1,
				this.发票作废ToolStripMenuItem,
				this.toolStripSeparator5,
				this.退出ToolStripMenuItem});
			this.发票管理ToolStripMenuItem1.Name = "发票管理ToolStripMenuItem1";
			this.发票管理ToolStripMenuItem1.Size = new System.Drawing.Size(67, 20);
			this.发票管理ToolStripMenuItem1.Text = "发票管理";
			// 
			// 发票入库ToolStripMenuItem1
			// 
			this.发票入库ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.门诊发票ToolStripMenuItem2,
				this.住院发票ToolStripMenuItem2});
			this.发票入库ToolStripMenuItem1.Name = "发票入库ToolStripMenuItem1";
			this.发票入库ToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
			this.发票入库ToolStripMenuItem1.Text = "发票入库";
			// 
			// 门诊发票ToolStripMenuItem2
			// 
			this.门诊发票ToolStripMenuItem2.Name = "门诊发票ToolStripMenuItem2";
			this.门诊发票ToolStripMenuItem2.Size = new System.Drawing.Size(122, 22);
			this.门诊发票ToolStripMenuItem2.Text = "门诊发票";
			this.门诊发票ToolStripMenuItem2.Click += new System.EventHandler(this.Menu_MenZhen_In_Click);
			// 
			// 住院发票ToolStripMenuItem2
			// 
			this.住院发票ToolStripMenuItem2.Name = "住院发票ToolStripMenuItem2";
			this.住院发票ToolStripMenuItem2.Size = new System.Drawing.Size(122, 22);
			this.住院发票ToolStripMenuItem2.Text = "住院发票";
			this.住院发票ToolStripMenuItem2.Click += new System.EventHandler(this.Menu_ZhuYuan_In_Click);
			// 
			// 开票收费ToolStripMenuItem1
			// 
			this.开票收费ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.门诊发票ToolStripMenuItem3,
				this.住院发票ToolStripMenuItem3});
			this.开票收费ToolStripMenuItem1.Name = "开票收费ToolStripMenuItem1";
			this.开票收费ToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
			this.开票收费ToolStripMenuItem1.Text = "开票收费";
			// 
			// 门诊发票ToolStripMenuItem3
			// 
			this.门诊发票ToolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("门诊发票ToolStripMenuItem3.Image")));
			this.门诊发票ToolStripMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.门诊发票ToolStripMenuItem3.Name = "门诊发票ToolStripMenuItem3";
			this.门诊发票ToolStripMenuItem3.Size = new System.Drawing.Size(122, 22);
			this.门诊发票ToolStripMenuItem3.Text = "门诊发票";
			this.门诊发票ToolStripMenuItem3.Click += new System.EventHandler(this.Menu_MenZhen_ShouFei_Click);
			// 
			// 住院发票ToolStripMenuItem3
			// 
			this.住院发票ToolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("住院发票ToolStripMenuItem3.Image")));
			this.住院发票ToolStripMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.住院发票ToolStripMenuItem3.Name = "住院发票ToolStripMenuItem3";
			this.住院发票ToolStripMenuItem3.Size = new System.Drawing.Size(122, 22);
			this.住院发票ToolStripMenuItem3.Text = "住院发票";
			this.住院发票ToolStripMenuItem3.Click += new System.EventHandler(this.Menu_ZhuYuan_ShouFei_Click);
			// 
			// 发票作废ToolStripMenuItem
			// 
			this.发票作废ToolStripMenuItem.Name = "发票作废ToolStripMenuItem";
			this.发票作废ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.发票作废ToolStripMenuItem.Text = "发票作废";
			this.发票作废ToolStripMenuItem.Click += new System.EventHandler(this.Menu_Invoice_ZuoFei_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(119, 6);
			// 
			// 退出ToolStripMenuItem
			// 
			this.退出ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("退出ToolStripMenuItem.Image")));
			this.退出ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
			this.退出ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.退出ToolStripMenuItem.Text = "退出";
			this.退出ToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton11_Click);
			// 
			// 统计查询ToolStripMenuItem
			// 
			this.统计查询ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.发票查询ToolStripMenuItem,
				this.发票使用流水帐ToolStripMenuItem,
				this.作废发票列表ToolStripMenuItem,
				this.发票使用明细表ToolStripMenuItem,
				this.生成综合报表ToolStripMenuItem});
			this.统计查询ToolStripMenuItem.Name = "统计查询ToolStripMenuItem";
			this.统计查询ToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
			this.统计查询ToolStripMenuItem.Text = "统计查询";
			// 
			// 发票查询ToolStripMenuItem
			// 
			this.发票查询ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.门诊发票ToolStripMenuItem4,
				this.住院发票ToolStripMenuItem4});
			this.发票查询ToolStripMenuItem.Name = "发票查询ToolStripMenuItem";
			this.发票查询ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.发票查询ToolStripMenuItem.Text = "查看发票详情";
			// 
			// 门诊发票ToolStripMenuItem4
			// 
			this.门诊发票ToolStripMenuItem4.Name = "门诊发票ToolStripMenuItem4";
			this.门诊发票ToolStripMenuItem4.Size = new System.Drawing.Size(122, 22);
			this.门诊发票ToolStripMenuItem4.Text = "门诊发票";
			this.门诊发票ToolStripMenuItem4.Click += new System.EventHandler(this.Menu_MenZhen_XiangQing_Click);
			// 
			// 住院发票ToolStripMenuItem4
			// 
			this.住院发票ToolStripMenuItem4.Name = "住院发票ToolStripMenuItem4";
			this.住院发票ToolStripMenuItem4.Size = new System.Drawing.Size(122, 22);
			this.住院发票ToolStripMenuItem4.Text = "住院发票";
			this.住院发票ToolStripMenuItem4.Click += new System.EventHandler(this.Menu_ZhuYuan_XiangQing_Click);
			// 
			// 发票使用流水帐ToolStripMenuItem
			// 
			this.发票使用流水帐ToolStripMenuItem.Name = "发票使用流水帐ToolStripMenuItem";
			this.发票使用流水帐ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.发票使用流水帐ToolStripMenuItem.Text = "发票开据明细表";
			this.发票使用流水帐ToolStripMenuItem.Click += new System.EventHandler(this.Menu_LiuShui_Click);
			// 
			// 作废发票列表ToolStripMenuItem
			// 
			this.作废发票列表ToolStripMenuItem.Name = "作废发票列表ToolStripMenuItem";
			this.作废发票列表ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.作废发票列表ToolStripMenuItem.Text = "作废发票列表";
			this.作废发票列表ToolStripMenuItem.Click += new System.EventHandler(this.Menu_ZuoFei_List_Click);
			// 
			// 发票使用明细表ToolStripMenuItem
			// 
			this.发票使用明细表ToolStripMenuItem.Name = "发票使用明细表ToolStripMenuItem";
			this.发票使用明细表ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.发票使用明细表ToolStripMenuItem.Text = "发票使用情况统计表";
			this.发票使用明细表ToolStripMenuItem.Click += new System.EventHandler(this.Menu_MingXi_Click);
			// 
			// 生成综合报表ToolStripMenuItem
			// 
			this.生成综合报表ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("生成综合报表ToolStripMenuItem.Image")));
			this.生成综合报表ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.生成综合报表ToolStripMenuItem.Name = "生成综合报表ToolStripMenuItem";
			this.生成综合报表ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.生成综合报表ToolStripMenuItem.Text = "生成综合报表";
			this.生成综合报表ToolStripMenuItem.Click += new System.EventHandler(this.Make_ZongHe_Report_Click);
			// 
			// 系统设置ToolStripMenuItem
			// 
			this.系统设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.单位名称ToolStripMenuItem,
				this.科室名称ToolStripMenuItem,
				this.用户设置ToolStripMenuItem,
				this.密码修改ToolStripMenuItem,
				this.打印设置ToolStripMenuItem});
			this.系统设置ToolStripMenuItem.Name = "系统设置ToolStripMenuItem";
			this.系统设置ToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
			this.系统设置ToolStripMenuItem.Text = "系统设置";
			// 
			// 单位名称ToolStripMenuItem
			// 
			this.单位名称ToolStripMenuItem.Name = "单位名称ToolStripMenuItem";
			this.单位名称ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.单位名称ToolStripMenuItem.Text = "单位名称";
			this.单位名称ToolStripMenuItem.Visible = false;
			this.单位名称ToolStripMenuItem.Click += new System.EventHandler(this.Menu_Hospital_Click);
			// 
			// 科室名称ToolStripMenuItem
			// 
			this.科室名称ToolStripMenuItem.Name = "科室名称ToolStripMenuItem";
			this.科室名称ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.科室名称ToolStripMenuItem.Text = "科室名称";
			this.科室名称ToolStripMenuItem.Visible = false;
			this.科室名称ToolStripMenuItem.Click += new System.EventHandler(this.Menu_KeShi_Click);
			// 
			// 用户设置ToolStripMenuItem
			// 
			this.用户设置ToolStripMenuItem.Name = "用户设置ToolStripMenuItem";
			this.用户设置ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.用户设置ToolStripMenuItem.Text = "用户设置";
			this.用户设置ToolStripMenuItem.Visible = false;
			this.用户设置ToolStripMenuItem.Click += new System.EventHandler(this.Menu_User_Click);
			// 
			// 密码修改ToolStripMenuItem
			// 
			this.密码修改ToolStripMenuItem.Name = "密码修改ToolStripMenuItem";
			this.密码修改ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.密码修改ToolStripMenuItem.Text = "密码修改";
			this.密码修改ToolStripMenuItem.Click += new System.EventHandler(this.Menu_PWD_Click);
			// 
			// 打印设置ToolStripMenuItem
			// 
			this.打印设置ToolStripMenuItem.Name = "打印设置ToolStripMenuItem";
			this.打印设置ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.打印设置ToolStripMenuItem.Text = "打印设置";
			this.打印设置ToolStripMenuItem.Click += new System.EventHandler(this.Menu_Print_Click);
			// 
			// 数据维护ToolStripMenuItem1
			// 
			this.数据维护ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.数据备份ToolStripMenuItem,
				this.数据压缩与修复ToolStripMenuItem,
				this.数据初始化ToolStripMenuItem});
			this.数据维护ToolStripMenuItem1.Name = "数据维护ToolStripMenuItem1";
			this.数据维护ToolStripMenuItem1.Size = new System.Drawing.Size(67, 20);
			this.数据维护ToolStripMenuItem1.Text = "数据维护";
			// 
			// 数据备份ToolStripMenuItem
			// 
			this.数据备份ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("数据备份ToolStripMenuItem.Image")));
			this.数据备份ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.数据备份ToolStripMenuItem.Name = "数据备份ToolStripMenuItem";
			this.数据备份ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.数据备份ToolStripMenuItem.Text = "数据备份";
			this.数据备份ToolStripMenuItem.Click += new System.EventHandler(this.Menu_DataBak_Click);
			// 
			// 数据压缩与修复ToolStripMenuItem
			// 
			this.数据压缩与修复ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("数据压缩与修复ToolStripMenuItem.Image")));
			this.数据压缩与修复ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.数据压缩与修复ToolStripMenuItem.Name = "数据压缩与修复ToolStripMenuItem";
			this.数据压缩与修复ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.数据压缩与修复ToolStripMenuItem.Text = "数据压缩与修复";
			this.数据压缩与修复ToolStripMenuItem.Click += new System.EventHandler(this.Menu_DataRar_Click);
			// 
			// 数据初始化ToolStripMenuItem
			// 
			this.数据初始化ToolStripMenuItem.Name = "数据初始化ToolStripMenuItem";
			this.数据初始化ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.数据初始化ToolStripMenuItem.Text = "数据初始化";
			this.数据初始化ToolStripMenuItem.Visible = false;
			this.数据初始化ToolStripMenuItem.Click += new System.EventHandler(this.Menu_DataInit_Click);
			// 
			// 帮助ToolStripMenuItem1
			// 
			this.帮助ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.关于本系统ToolStripMenuItem,
				this.注册ToolStripMenuItem,
				this.帮助文件ToolStripMenuItem});
			this.帮助ToolStripMenuItem1.Name = "帮助ToolStripMenuItem1";
			this.帮助ToolStripMenuItem1.Size = new System.Drawing.Size(43, 20);
			this.帮助ToolStripMenuItem1.Text = "帮助";
			// 
			// 关于本系统ToolStripMenuItem
			// 
			this.关于本系统ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("关于本系统ToolStripMenuItem.Image")));
			this.关于本系统ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.关于本系统ToolStripMenuItem.Name = "关于本系统ToolStripMenuItem";
			this.关于本系统ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.关于本系统ToolStripMenuItem.Text = "关于本系统";
			this.关于本系统ToolStripMenuItem.Click += new System.EventHandler(this.About_Click);
			// 
			// 注册ToolStripMenuItem
			// 
			this.注册ToolStripMenuItem.Name = "注册ToolStripMenuItem";
			this.注册ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.注册ToolStripMenuItem.Text = "注册产品";
			this.注册ToolStripMenuItem.Click += new System.EventHandler(this.Register_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButton14,
				this.toolStripButton13,
				this.toolStripSeparator7,
				this.toolStripButton16,
				this.toolStripButton15,
				this.toolStripButton19,
				this.toolStripButton18,
				this.toolStripButton17,
				this.toolStripButton5,
				this.toolStripSeparator6,
				this.toolStripButton22,
				this.toolStripButton21,
				this.toolStripButton11,
				this.toolStripSeparator8,
				this.toolStripButton12});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(804, 25);
			this.toolStrip1.TabIndex = 5;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton14
			// 
			this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
			this.toolStripButton14.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton14.Name = "toolStripButton14";
			this.toolStripButton14.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton14.Text = "门诊收费";
			this.toolStripButton14.Click += new System.EventHandler(this.Menu_MenZhen_ShouFei_Click);
			// 
			// toolStripButton13
			// 
			this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
			this.toolStripButton13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton13.Name = "toolStripButton13";
			this.toolStripButton13.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton13.Text = "住院收费";
			this.toolStripButton13.Click += new System.EventHandler(this.Menu_ZhuYuan_ShouFei_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton16
			// 
			this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton16.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton16.Image")));
			this.toolStripButton16.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton16.Name = "toolStripButton16";
			this.toolStripButton16.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton16.Text = "查看门诊发票详情";
			this.toolStripButton16.Click += new System.EventHandler(this.Menu_MenZhen_XiangQing_Click);
			// 
			// toolStripButton15
			// 
			this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton15.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton15.Image")));
			this.toolStripButton15.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton15.Name = "toolStripButton15";
			this.toolStripButton15.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton15.Text = "查看住院发票详情";
			this.toolStripButton15.Click += new System.EventHandler(this.Menu_ZhuYuan_XiangQing_Click);
			// 
			// toolStripButton19
			// 
			this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton19.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton19.Image")));
			this.toolStripButton19.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton19.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton19.Name = "toolStripButton19";
			this.toolStripButton19.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton19.Text = "发票开据明细表";
			this.toolStripButton19.Click += new System.EventHandler(this.Menu_LiuShui_Click);
			// 
			// toolStripButton18
			// 
			this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton18.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton18.Image")));
			this.toolStripButton18.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton18.Name = "toolStripButton18";
			this.toolStripButton18.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton18.Text = "作废发票列表";
			this.toolStripButton18.Click += new System.EventHandler(this.Menu_ZuoFei_List_Click);
			// 
			// toolStripButton17
			// 
			this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton17.Image")));
			this.toolStripButton17.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton17.Name = "toolStripButton17";
			this.toolStripButton17.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton17.Text = "发票使用情况统计表";
			this.toolStripButton17.Click += new System.EventHandler(this.Menu_MingXi_Click);
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
			this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton5.Text = "生成综合报表";
			this.toolStripButton5.Click += new System.EventHandler(this.Make_ZongHe_Report_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton22
			// 
			this.toolStripButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton22.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton22.Image")));
			this.toolStripButton22.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton22.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton22.Name = "toolStripButton22";
			this.toolStripButton22.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton22.Text = "数据备份";
			this.toolStripButton22.Click += new System.EventHandler(this.Menu_DataBak_Click);
			// 
			// toolStripButton21
			// 
			this.toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton21.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton21.Image")));
			this.toolStripButton21.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton21.Name = "toolStripButton21";
			this.toolStripButton21.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton21.Text = "数据压缩与修复";
			this.toolStripButton21.Click += new System.EventHandler(this.Menu_DataRar_Click);
			// 
			// toolStripButton11
			// 
			this.toolStripButton11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
			this.toolStripButton11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton11.Name = "toolStripButton11";
			this.toolStripButton11.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton11.Text = "退出系统";
			this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton12
			// 
			this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
			this.toolStripButton12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton12.Name = "toolStripButton12";
			this.toolStripButton12.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton12.Text = "帮助";
			this.toolStripButton12.Click += new System.EventHandler(this.About_Click);
			// 
			// DangAnGuanLi1
			// 
			this.DangAnGuanLi1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DangAnGuanLi1.Image = ((System.Drawing.Image)(resources.GetObject("DangAnGuanLi1.Image")));
			this.DangAnGuanLi1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DangAnGuanLi1.Name = "DangAnGuanLi1";
			this.DangAnGuanLi1.Size = new System.Drawing.Size(28, 28);
			this.DangAnGuanLi1.Text = "车辆基本信息";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
			this.toolStripButton1.Text = "计价器基本信息";
			this.toolStripButton1.ToolTipText = "计价器基本信息";
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(28, 28);
			this.toolStripButton2.Text = "压力表基本信息";
			this.toolStripButton2.ToolTipText = "压力表基本信息";
			// 
			// TongJiReport1
			// 
			this.TongJiReport1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TongJiReport1.Image = ((System.Drawing.Image)(resources.GetObject("TongJiReport1.Image")));
			this.TongJiReport1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TongJiReport1.Name = "TongJiReport1";
			this.TongJiReport1.Size = new System.Drawing.Size(28, 28);
			this.TongJiReport1.Text = "统计报告";
			// 
			// AllReport1
			// 
			this.AllReport1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.AllReport1.Image = ((System.Drawing.Image)(resources.GetObject("AllReport1.Image")));
			this.AllReport1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.AllReport1.Name = "AllReport1";
			this.AllReport1.Size = new System.Drawing.Size(28, 28);
			this.AllReport1.Text = "所有车辆报告";
			// 
			// WeiJian1
			// 
			this.WeiJian1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.WeiJian1.Image = ((System.Drawing.Image)(resources.GetObject("WeiJian1.Image")));
			this.WeiJian1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.WeiJian1.Name = "WeiJian1";
			this.WeiJian1.Size = new System.Drawing.Size(28, 28);
			this.WeiJian1.Text = "强检建档报告";
			// 
			// UserPassword1
			// 
			this.UserPassword1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.UserPassword1.Image = ((System.Drawing.Image)(resources.GetObject("UserPassword1.Image")));
			this.UserPassword1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.UserPassword1.Name = "UserPassword1";
			this.UserPassword1.Size = new System.Drawing.Size(28, 28);
			this.UserPassword1.Text = "密码设置";
			// 
			// DataBak1
			// 
			this.DataBak1.AutoSize = false;
			this.DataBak1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DataBak1.Image = global::hospital.Properties.Resources.databak;
			this.DataBak1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.DataBak1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DataBak1.Name = "DataBak1";
			this.DataBak1.Size = new System.Drawing.Size(18, 18);
			this.DataBak1.Text = "数据备份";
			this.DataBak1.Click += new System.EventHandler(this.Menu_DataBak_Click);
			// 
			// Help1
			// 
			this.Help1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Help1.Image = ((System.Drawing.Image)(resources.GetObject("Help1.Image")));
			this.Help1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Help1.Name = "Help1";
			this.Help1.Size = new System.Drawing.Size(28, 28);
			this.Help1.Text = "关于本系统";
			// 
			// Exit1
			// 
			this.Exit1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.Exit1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Exit1.Image = ((System.Drawing.Image)(resources.GetObject("Exit1.Image")));
			this.Exit1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Exit1.Name = "Exit1";
			this.Exit1.Size = new System.Drawing.Size(28, 28);
			this.Exit1.Text = "退出";
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(28, 28);
			this.toolStripButton3.Text = "toolStripButton3";
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(28, 28);
			this.toolStripButton4.Text = "toolStripButton4";
			// 
			// 帮助文件ToolStripMenuItem
			// 
			this.帮助文件ToolStripMenuItem.Name = "帮助文件ToolStripMenuItem";
			this.帮助文件ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.帮助文件ToolStripMenuItem.Text = "帮助文件";
			this.帮助文件ToolStripMenuItem.ToolTipText = "如何使用本系统";
			this.帮助文件ToolStripMenuItem.Click += new System.EventHandler(this.Help_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(804, 545);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "河北省医疗机构专用发票管理系统 1.5";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		//窗体载入
		private void MainForm_Load(object sender, System.EventArgs e)
		{
		    // The order of the treeView1.Nodes.Add calls sets the top-level order: 系统设置, 发票管理,
		    // 统计查询, 数据维护.
		    treeView1.Nodes.Add(SystemSetup); 
			// USERKIND must be set before this form loads. Any other value, including null, gets a
			// tree without the institution, department and user settings nodes.
			if (USERKIND == "超级管理员" || USERKIND == "管理员")
			{
			 // The == test compares the strings exactly, so a kind with extra spaces or another
			 // spelling is treated as a non-admin.
			 SystemSetup.Nodes.Add(DanWeiName);
			 SystemSetup.Nodes.Add(KeShiName);
			 SystemSetup.Nodes.Add(UserManage);
			}
			// Every user kind gets the password and print setting nodes.
			SystemSetup.Nodes.Add(UpdatePWD);
			SystemSetup.Nodes.Add(PrintFit);
			
			treeView1.Nodes.Add(FaPiaoManage);
			FaPiaoManage.Nodes.Add(InInvoice); 
			InInvoice.Nodes.Add(MenZhenIn);
			InInvoice.Nodes.Add(ZhuYuanIn);
			FaPiaoManage.Nodes.Add(KaiInvoice); 
			KaiInvoice.Nodes.Add(MenZhenOut);
			KaiInvoice.Nodes.Add(ZhuYuanOut);
			FaPiaoManage.Nodes.Add(ZuoFeiInvoice); 
			
			treeView1.Nodes.Add(this.TongJiInvoice);
			TongJiInvoice.Nodes.Add(InvoiceXiangQing);
			InvoiceXiangQing.Nodes.Add(this.MenZhenXiangQing);
			InvoiceXiangQing.Nodes.Add(this.ZhuYuanXiangQing);
			
			TongJiInvoice.Nodes.Add(InvoiceLiuShui);
			TongJiInvoice.Nodes.Add(this.InvoiceZuoFeiList);
			TongJiInvoice.Nodes.Add(this.InvoiceMingXi);
			TongJiInvoice.Nodes.Add(ReportData);
			
			treeView1.Nodes.Add(DataWeiHu);
			DataWeiHu.Nodes.Add(DataBackup);
			// Data initialization and the four admin menu items are shown only here; the designer
			// leaves those menu items invisible. Adding DataInit at this point keeps it between
			// backup and compaction in the tree.
			if (USERKIND == "超级管理员" || USERKIND == "管理员")
			{
			    DataWeiHu.Nodes.Add(this.DataInit);
			    数据初始化ToolStripMenuItem.Visible=true;
			    单位名称ToolStripMenuItem.Visible = true;
			    科室名称ToolStripMenuItem.Visible = true;
			    用户设置ToolStripMenuItem.Visible = true;
			}
			DataWeiHu.Nodes.Add(DataRar);
			// Expand only after every node is added, so the admin-only nodes are expanded too.
			treeView1.ExpandAll(); 
		}
		
		//树菜单事件
		private void treeView1_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			//树菜单上选择节点事件
			if (e.Node == MenZhenOut)
			{
				// Panel2 holds one view at a time, so the previous view is removed before the new
				// one is added.
				splitContainer1.Panel2.Controls.Clear();
                MenZhenShouFei MenZhenShouFei1 = new MenZhenShouFei();
				// The Clear above raised ControlRemoved for the old view, so that view is disposed
				// before this new one is added.
				splitContainer1.Panel2.Controls.Add(MenZhenShouFei1);
			}
			else 
			if (e.Node == ZhuYuanOut)
			{
				splitContainer1.Panel2.Controls.Clear();
                ZhuYuanShouFei ZhuYuanShouFei1 = new ZhuYuanShouFei();
				splitContainer1.Panel2.Controls.Add(ZhuYuanShouFei1);
			}
			else 
			if (e.Node == DanWeiName)
			{
				// Entries that open modal dialogs leave the current Panel2 view in place.
				DepartmentSetup DepartmentSetup1 = new DepartmentSetup();
				// ShowDialog blocks this handler and disables the main window until the dialog
				// closes.
				DepartmentSetup1.ShowDialog();
			}
			else 
			if (e.Node == KeShiName)
			{
				KeShi KeShiForm = new KeShi();
				KeShiForm.ShowDialog();
			}
			else 
			if (e.Node == this.UserManage)
			{
				splitContainer1.Panel2.Controls.Clear();
				// This node exists only for the two admin kinds, so only admins reach user
				// management from the tree.
				UserManage UserManage2 = new UserManage();
				splitContainer1.Panel2.Controls.Add(UserManage2);
			}
			else
			if (e.Node == UpdatePWD)
			{
				splitContainer1.Panel2.Controls.Clear();
				PWD PWD1 = new PWD();
				splitContainer1.Panel2.Controls.Add(PWD1);
			}
			 
			else
			if (e.Node == PrintFit)
			{
				PrintSetup PrintSetupForm = new PrintSetup();
				PrintSetupForm.ShowDialog();
			} 
			else
			if (e.Node == MenZhenIn)
			{
				splitContainer1.Panel2.Controls.Clear();
				// The static kind must be set before the view is created: "0" is outpatient and
				// "1" is inpatient. Every place that opens FaPiaoIn keeps this order.
				FaPiaoIn.FAPIAOKIND="0";//门诊发票 
				FaPiaoIn FaPiaoIn1 = new FaPiaoIn ();
				splitContainer1.Panel2.Controls.Add(FaPiaoIn1);
			}
			else
			if (e.Node == ZhuYuanIn)
			{
				
				splitContainer1.Panel2.Controls.Clear();				
				FaPiaoIn.FAPIAOKIND="1";//住院发票 
				FaPiaoIn FaPiaoIn2 = new FaPiaoIn ();
				splitContainer1.Panel2.Controls.Add(FaPiaoIn2);
			}
			else
			if (e.Node == ZuoFeiInvoice)
			{
				ZuoFei ZuoFeiForm = new ZuoFei();
				ZuoFeiForm.ShowDialog();
			}
			else 
			if (e.Node == this.MenZhenXiangQing)
			{
				splitContainer1.Panel2.Controls.Clear();
				MenZhenXiangQing MenZhenXiangQing3 = new MenZhenXiangQing();
				splitContainer1.Panel2.Controls.Add(MenZhenXiangQing3);
			}
			else 
			if (e.Node == this.ZhuYuanXiangQing)
			{
				splitContainer1.Panel2.Controls.Clear();	
				ZhuYuanXiangQing ZhuYuanXiangQing1 = new ZhuYuanXiangQing();
				splitContainer1.Panel2.Controls.Add(ZhuYuanXiangQing1);
			}
			else
			if (e.Node == InvoiceLiuShui)
			{
				splitContainer1.Panel2.Controls.Clear();
				LiuShui LiuShui1 = new LiuShui();
				splitContainer1.Panel2.Controls.Add(LiuShui1);
			}
			else
			if (e.Node == this.InvoiceZuoFeiList)
			{
				splitContainer1.Panel2.Controls.Clear();
				InvoiceZuoFeiList InvoiceZuoFeiList1 = new InvoiceZuoFeiList();  
				splitContainer1.Panel2.Controls.Add(InvoiceZuoFeiList1);  
			}
			else
			if (e.Node == this.InvoiceMingXi)
			{
				splitContainer1.Panel2.Controls.Clear();
				InvoiceMingXi InvoiceMingXi2 = new InvoiceMingXi();
				splitContainer1.Panel2.Controls.Add(InvoiceMingXi2);
			}
			else
			if (e.Node == DataBackup)
			{
				 //数据库备份
			 	string APath = AppDomain.CurrentDomain.BaseDirectory; //获取应用程序执行路径
				SaveFileDialog bakfile = new SaveFileDialog();
				// SpecialFolder.Personal is the user's Documents folder, where the dialog starts.
				bakfile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				// The name has no extension; the filter makes the dialog append .mdb.
				bakfile.FileName = "hospital_bak";  
				bakfile.Filter = "数据库文件(*.mdb)|*.mdb";  
				// Cancel leaves the branch without copying anything or showing a message.
				if (bakfile.ShowDialog() == DialogResult.OK) 
                {  
					// With overwrite set to true, File.Copy replaces an existing file of the
					// chosen name; the save dialog asks before that by default.
					try
					{   
						//备份到所选位置及系统目录
						System.IO.File.Copy(APath+"hospital.mdb", bakfile.FileName, true);
						// This runs only if the copy to the chosen file succeeded, and it overwrites
						// the earlier copy in the system folder. The backup already stands in the
						// chosen file, so a refused write here is not reported as a failed backup.
						try
						{
							// Only UnauthorizedAccessException is swallowed. Any other exception
							// from this second copy, such as an IOException, still reaches the
							// outer catch and shows 备份失败 even though the chosen file was written.
							System.IO.File.Copy(APath+"hospital.mdb", System.Environment.GetFolderPath(System.Environment.SpecialFolder.System)+"/hospital_bak.mdb", true);
						}
						catch (UnauthorizedAccessException) { }
					} 
					catch(Exception ex) 
					{    
						// ex.Message is appended so the user sees why the copy failed, for example
						// when hospital.mdb is not in the program folder.
						MessageBox.Show("备份失败！"+ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); 
					}
				} 
			}
			else
			if (e.Node == DataRar)
            {//数据库压缩
				DialogResult dr = MessageBox.Show("确实要压缩和修复数据库吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr == DialogResult.No)
				{
					// Returns before any file is touched, so declining leaves hospital.mdb and any
					// tempdb.mdb as they are.
					return;
				} 
				try
				{
					// APath is the program folder, not the working folder, so compaction targets
					// the hospital.mdb beside the executable.
					string APath = AppDomain.CurrentDomain.BaseDirectory; //获取应用程序执行路径
					//修复数据库
					object objJetEngine = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine")); 
					// Both paths are built by plain concatenation, which relies on BaseDirectory
					// ending with a path separator.
					object[] JetParam = new object[]{
														 "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + APath + "hospital.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;",
														 "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + APath + "tempdb.mdb;Jet OLEDB:Engine Type=5;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;"
													 }; 
													 
					// Compaction writes a new file, tempdb.mdb, next to the live database. The
					// original is deleted only after this call returns, so a failure here leaves
					// hospital.mdb as it was.
					objJetEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objJetEngine, JetParam); 
					// If the delete fails, for example because another program holds the file, the
					// compacted tempdb.mdb is left behind and hospital.mdb keeps its old content.
					System.IO.File.Delete(APath + "hospital.mdb");
					// Between the delete and this move no hospital.mdb exists. If the move fails,
					// the data is only in tempdb.mdb.
					System.IO.File.Move(APath + "tempdb.mdb", APath + "hospital.mdb"); 
					// ReleaseComObject drops this program's reference to the JRO object at once
					// instead of leaving it to garbage collection.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(objJetEngine); 
					objJetEngine = null; 
					// The success message appears only after the move, so it means the compacted
					// file now stands as hospital.mdb.
					MessageBox.Show("成功压缩和修复数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				} 
				catch (Exception ex)
				{
					// Every failure in the try block lands here, not only a locked file, so the
					// exception text is appended to the hint.
					MessageBox.Show("检查数据库是否已被其他程序打开，请关闭数据库后再执行此操作！"+ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else
				if (e.Node == this.DataInit)
			{
				DataInit DataInitForm = new DataInit();
				// Data initialization opens as a dialog; its node exists only for the two admin
				// kinds.
				DataInitForm.ShowDialog();
			}
			else
				if (e.Node == ReportData)
			{
				ReportData ReportDataForm = new ReportData();
				ReportDataForm.ShowDialog();
			}
		}
		
		/// <summary>
		/// The menu and toolbar handlers below repeat the bodies of the tree handler's branches. A
		/// change to how a view is opened must be made in both places.
		/// </summary>
		private void Menu_MenZhen_In_Click(object sender, System.EventArgs e)
		{
			// Wired to Menu_MenZhen_In and 门诊发票ToolStripMenuItem2. As in the tree branch, Panel2
			// is cleared first so the ControlRemoved handler disposes the old view.
			splitContainer1.Panel2.Controls.Clear();
			FaPiaoIn.FAPIAOKIND="0";//门诊发票 
			FaPiaoIn FaPiaoIn1 = new FaPiaoIn ();
			splitContainer1.Panel2.Controls.Add(FaPiaoIn1);
		}
		
		/// <summary>
		/// Wired to Menu_ZhuYuan_In and 住院发票ToolStripMenuItem2. It sets kind "1" before creating
		/// FaPiaoIn, as the tree's ZhuYuanIn branch does.
		/// </summary>
		private void Menu_ZhuYuan_In_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();				
			FaPiaoIn.FAPIAOKIND="1";//住院发票 
			FaPiaoIn FaPiaoIn2 = new FaPiaoIn ();
			splitContainer1.Panel2.Controls.Add(FaPiaoIn2);
		}
		
		/// <summary>
		/// Wired to Menu_MenZhen_ShouFei, 门诊发票ToolStripMenuItem3 and the toolbar button
		/// toolStripButton14.
		/// </summary>
		private void Menu_MenZhen_ShouFei_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();
            MenZhenShouFei MenZhenShouFei1 = new MenZhenShouFei();
			splitContainer1.Panel2.Controls.Add(MenZhenShouFei1);
		}
		
		/// <summary>
		/// Wired to Menu_ZhuYuan_ShouFei, 住院发票ToolStripMenuItem3 and toolStripButton13.
		/// </summary>
		private void Menu_ZhuYuan_ShouFei_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();
            ZhuYuanShouFei ZhuYuanShouFei1 = new ZhuYuanShouFei();
			splitContainer1.Panel2.Controls.Add(ZhuYuanShouFei1);
		}
		
		/// <summary>
		/// Wired to Menu_Invoice_ZuoFei and 发票作废ToolStripMenuItem. It opens a dialog and leaves the
		/// Panel2 view in place.
		/// </summary>
		private void Menu_Invoice_ZuoFei_Click(object sender, System.EventArgs e)
		{
			ZuoFei ZuoFeiForm = new ZuoFei();
			ZuoFeiForm.ShowDialog();
		}
		/// <summary>
		/// Wired to Menu_MenZhen_XiangQing, 门诊发票ToolStripMenuItem4 and toolStripButton16.
		/// </summary>
		private void Menu_MenZhen_XiangQing_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();
			MenZhenXiangQing MenZhenXiangQing3 = new MenZhenXiangQing();
			splitContainer1.Panel2.Controls.Add(MenZhenXiangQing3);
		}
		
		/// <summary>
		/// Wired to Menu_ZhuYuan_XiangQing, 住院发票ToolStripMenuItem4 and toolStripButton15.
		/// </summary>
		private void Menu_ZhuYuan_XiangQing_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();	
			ZhuYuanXiangQing ZhuYuanXiangQing1 = new ZhuYuanXiangQing();
			splitContainer1.Panel2.Controls.Add(ZhuYuanXiangQing1);
		}
		
		/// <summary>
		/// Wired to Menu_LiuShui, 发票使用流水帐ToolStripMenuItem and toolStripButton19; the last two show
		/// the text 发票开据明细表.
		/// </summary>
		private void Menu_LiuShui_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();
			LiuShui LiuShui1 = new LiuShui();
			splitContainer1.Panel2.Controls.Add(LiuShui1);
		}
		
		/// <summary>
		/// Wired to Menu_ZuoFei_List, 作废发票列表ToolStripMenuItem and toolStripButton18.
		/// </summary>
		private void Menu_ZuoFei_List_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();
			InvoiceZuoFeiList InvoiceZuoFeiList1 = new InvoiceZuoFeiList();  
			splitContainer1.Panel2.Controls.Add(InvoiceZuoFeiList1);  
		}
		
		/// <summary>
		/// Wired to Menu_MingXi, 发票使用明细表ToolStripMenuItem and toolStripButton17; the last two show
		/// the text 发票使用情况统计表.
		/// </summary>
		private void Menu_MingXi_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();
			InvoiceMingXi InvoiceMingXi2 = new InvoiceMingXi();
			splitContainer1.Panel2.Controls.Add(InvoiceMingXi2);
		}
		
		/// <summary>
		/// Wired to 生成综合报表ToolStripMenuItem and toolStripButton5. It opens the same dialog as the
		/// tree's ReportData node.
		/// </summary>
		private void Make_ZongHe_Report_Click(object sender, System.EventArgs e)
		{
			ReportData ReportDataForm = new ReportData();
			ReportDataForm.ShowDialog();
		}
		
		/// <summary>
		/// Wired to Menu_Hospital and 单位名称ToolStripMenuItem, and MainForm_Load makes the latter
		/// visible only for the two admin kinds. It opens DepartmentSetup, as the tree's DanWeiName
		/// node does.
		/// </summary>
		private void Menu_Hospital_Click(object sender, System.EventArgs e)
		{
			DepartmentSetup DepartmentSetup1 = new DepartmentSetup();
			DepartmentSetup1.ShowDialog();
		}
		
		/// <summary>
		/// Wired to Menu_KeShi and 科室名称ToolStripMenuItem, and MainForm_Load makes the latter
		/// visible only for the two admin kinds.
		/// </summary>
		private void Menu_KeShi_Click(object sender, System.EventArgs e)
		{
			KeShi KeShiForm = new KeShi();
			KeShiForm.ShowDialog();
		}
		
		/// <summary>
		/// Wired to Menu_User and 用户设置ToolStripMenuItem, with the same admin-only visibility for
		/// the latter. It replaces the Panel2 view rather than opening a dialog.
		/// </summary>
		private void Menu_User_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();
			UserManage UserManage2 = new UserManage();
			splitContainer1.Panel2.Controls.Add(UserManage2);
		}
		
		/// <summary>
		/// Wired to Menu_PWD and 密码修改ToolStripMenuItem, open to every user kind like the UpdatePWD
		/// node.
		/// </summary>
		private void Menu_PWD_Click(object sender, System.EventArgs e)
		{
			splitContainer1.Panel2.Controls.Clear();
			PWD PWD1 = new PWD();
			splitContainer1.Panel2.Controls.Add(PWD1);
		}
		
		/// <summary>
		/// Wired to Menu_Print and 打印设置ToolStripMenuItem.
		/// </summary>
		private void Menu_Print_Click(object sender, System.EventArgs e)
		{
			PrintSetup PrintSetupForm = new PrintSetup();
			PrintSetupForm.ShowDialog();
		}
		
		/// <summary>
		/// Same steps as the DataBackup branch of the tree handler; keep the two in step.
		/// </summary>
		private void Menu_DataBak_Click(object sender, System.EventArgs e)
		{
			//数据库备份
			string APath = AppDomain.CurrentDomain.BaseDirectory; //获取应用程序执行路径
			// Wired to Menu_DataBak, DataBak1, 数据备份ToolStripMenuItem and toolStripButton22.
			SaveFileDialog bakfile = new SaveFileDialog();
			bakfile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			bakfile.FileName = "hospital_bak";  
			bakfile.Filter = "数据库文件(*.mdb)|*.mdb";  
			if (bakfile.ShowDialog() == DialogResult.OK) 
            {  
				try
				{   
					//备份到所选位置及系统目录
					System.IO.File.Copy(APath+"hospital.mdb", bakfile.FileName, true);
					// Runs only after the copy to the chosen file succeeded, and it overwrites the
					// earlier copy in the system folder. The backup already stands in the chosen
					// file, so a refused write here is not reported as a failed backup.
					try
					{
						System.IO.File.Copy(APath+"hospital.mdb", System.Environment.GetFolderPath(System.Environment.SpecialFolder.System)+"/hospital_bak.mdb", true);
					}
					catch (UnauthorizedAccessException) { }
				} 
				catch(Exception ex) 
				{    
					MessageBox.Show("备份失败！"+ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
			} 
		}
		
		/// <summary>
		/// Same steps as the DataRar branch of the tree handler; keep the two in step.
		/// </summary>
		private void Menu_DataRar_Click(object sender, System.EventArgs e)
		{
			//数据库压缩
			DialogResult dr = MessageBox.Show("确实要压缩和修复数据库吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// With Yes/No buttons the dialog can return only Yes or No, so every other path goes
			// on to compact.
			if (dr == DialogResult.No)
			{
				return;
			} 
			try
			{
				// Wired to Menu_DataRar, DataYaSuo1, 数据压缩与修复ToolStripMenuItem and
				// toolStripButton21.
				string APath = AppDomain.CurrentDomain.BaseDirectory; //获取应用程序执行路径
				//修复数据库
				object objJetEngine = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine")); 
				// CompactDatabase takes the source connection string first and the destination
				// second, and InvokeMember passes this array in that order.
				object[] JetParam = new object[]{
													 "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + APath + "hospital.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;",
													 "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + APath + "tempdb.mdb;Jet OLEDB:Engine Type=5;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;"
												 }; 
				objJetEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objJetEngine, JetParam); 
				System.IO.File.Delete(APath + "hospital.mdb");
				System.IO.File.Move(APath + "tempdb.mdb", APath + "hospital.mdb"); 
				System.Runtime.InteropServices.Marshal.ReleaseComObject(objJetEngine); 
				objJetEngine = null; 
				MessageBox.Show("成功压缩和修复数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("检查数据库是否已被其他程序打开，请关闭数据库后再执行此操作！"+ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		/// <summary>
		/// Wired to Menu_DataInit and 数据初始化ToolStripMenuItem; MainForm_Load makes the latter
		/// visible only for the two admin kinds.
		/// </summary>
		private void Menu_DataInit_Click(object sender, System.EventArgs e)
		{
			DataInit DataInitForm = new DataInit();
			DataInitForm.ShowDialog();
		}
		/// <summary>
		/// Wired to About, 关于本系统ToolStripMenuItem and toolStripButton12, whose text is 帮助.
		/// </summary>
		private void About_Click(object sender, System.EventArgs e)
		{
			About AboutForm = new About();
			AboutForm.ShowDialog();
		}
		
		/// <summary>
		/// Shared by the toolbar exit button and the 退出 menu item.
		/// </summary>
		private void toolStripButton11_Click(object sender, System.EventArgs e)
		{
			// Close runs the form's closing events and then disposes the form, and with it the
			// view in Panel2.
			this.Close();
		}
		
		/// <summary>
		/// Wired only to 注册ToolStripMenuItem, shown with the text 注册产品.
		/// </summary>
		private void Register_Click(object sender, System.EventArgs e)
		{
			Register Register = new Register();
			Register.ShowDialog();
		}
		
		/// <summary>
		/// Wired to 帮助文件ToolStripMenuItem.
		/// </summary>
		private void Help_Click(object sender, System.EventArgs e)
		{
			// help.chm beside the program, whatever the working folder. The shell opens it with
			// the viewer registered for .chm files.
			System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + "help.chm");
		}
	}
}
