namespace Babylon
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
			this.resourceItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.smallRibbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.bigRibbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.copyrightBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.licenseBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
			this.newAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.openAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.saveAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.closeAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.exitAppMenuBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.horizontalScrollBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.openBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.saveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.closeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.ExitBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.captionBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.editMaskBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.emptyBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.addLocaleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.removeLocaleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.statusBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemStatusComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
			this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
			this.qualityStatusColorsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.projectPropertiesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.synchBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.translationStatusBackcolorsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem11 = new DevExpress.XtraBars.BarCheckItem();
			this.updateBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.windowsBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.generateBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.findBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.verifyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.newVSBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.newBinaryBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.newBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.importBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
			this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
			this.helpBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.mainRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.fileRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.editRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.localizationRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.projectRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.viewRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
			this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
			this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
			this.mainPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.openProjectDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			((System.ComponentModel.ISupportInitialize)(this.resourceItemBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smallRibbonImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bigRibbonImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemStatusComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
			this.SuspendLayout();
			// 
			// resourceItemBindingSource
			// 
			this.resourceItemBindingSource.DataSource = typeof(ResourceItem);
			// 
			// smallRibbonImageCollection
			// 
			this.smallRibbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallRibbonImageCollection.ImageStream")));
			// 
			// bigRibbonImageCollection
			// 
			resources.ApplyResources(this.bigRibbonImageCollection, "bigRibbonImageCollection");
			this.bigRibbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("bigRibbonImageCollection.ImageStream")));
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.ItemLinks.Add(this.copyrightBarButtonItem);
			this.ribbonStatusBar.ItemLinks.Add(this.licenseBarStaticItem);
			resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbonControl;
			// 
			// copyrightBarButtonItem
			// 
			this.copyrightBarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.copyrightBarButtonItem, "copyrightBarButtonItem");
			this.copyrightBarButtonItem.Id = 98;
			this.copyrightBarButtonItem.Name = "copyrightBarButtonItem";
			this.copyrightBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyrightBarButtonItem_ItemClick);
			// 
			// licenseBarStaticItem
			// 
			this.licenseBarStaticItem.Id = 99;
			this.licenseBarStaticItem.Name = "licenseBarStaticItem";
			this.licenseBarStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// ribbonControl
			// 
			this.ribbonControl.ApplicationButtonDropDownControl = this.applicationMenu;
			this.ribbonControl.ApplicationButtonKeyTip = "";
			resources.ApplyResources(this.ribbonControl, "ribbonControl");
			this.ribbonControl.ApplicationIcon = global::Babylon.Properties.Resources.node;
			this.ribbonControl.Images = this.smallRibbonImageCollection;
			this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.barButtonItem1,
				this.barButtonItem2,
				this.barButtonItem3,
				this.barButtonItem4,
				this.horizontalScrollBarCheckItem,
				this.openBarButtonItem,
				this.saveBarButtonItem,
				this.closeBarButtonItem,
				this.ExitBarButtonItem,
				this.captionBarCheckItem,
				this.editMaskBarCheckItem,
				this.emptyBarCheckItem,
				this.addLocaleBarButtonItem,
				this.removeLocaleBarButtonItem,
				this.barSubItem1,
				this.statusBarEditItem,
				this.barButtonItem8,
				this.barCheckItem2,
				this.qualityStatusColorsBarCheckItem,
				this.projectPropertiesBarButtonItem,
				this.synchBarButtonItem,
				this.translationStatusBackcolorsBarCheckItem,
				this.barCheckItem11,
				this.updateBarButtonItem,
				this.windowsBarSubItem,
				this.generateBarButtonItem,
				this.findBarButtonItem,
				this.verifyBarButtonItem,
				this.newVSBarButtonItem,
				this.newBinaryBarButtonItem,
				this.newBarButtonItem,
				this.newAppMenuBarButtonItem,
				this.openAppMenuBarButtonItem,
				this.saveAppMenuBarButtonItem,
				this.closeAppMenuBarButtonItem,
				this.exitAppMenuBarButtonItem,
				this.importBarButtonItem,
				this.barButtonGroup1,
				this.barButtonGroup2,
				this.barButtonItem9,
				this.copyrightBarButtonItem,
				this.licenseBarStaticItem,
				this.helpBarButtonItem});
			this.ribbonControl.LargeImages = this.bigRibbonImageCollection;
			this.ribbonControl.MaxItemId = 102;
			this.ribbonControl.Name = "ribbonControl";
			this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
				this.mainRibbonPage});
			this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemCheckEdit3,
				this.repositoryItemCheckEdit4,
				this.repositoryItemHyperLinkEdit1,
				this.repositoryItemPopupContainerEdit1,
				this.repositoryItemImageComboBox1,
				this.repositoryItemComboBox1,
				this.repositoryItemRadioGroup1,
				this.repositoryItemStatusComboBox,
				this.repositoryItemLookUpEdit1,
				this.repositoryItemTextEdit1,
				this.repositoryItemButtonEdit1,
				this.repositoryItemButtonEdit2});
			this.ribbonControl.SelectedPage = this.mainRibbonPage;
			this.ribbonControl.ShowToolbarCustomizeItem = false;
			this.ribbonControl.StatusBar = this.ribbonStatusBar;
			this.ribbonControl.Tag = "L";
			this.ribbonControl.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// applicationMenu
			// 
			this.applicationMenu.BottomPaneControlContainer = null;
			this.applicationMenu.ItemLinks.Add(this.newAppMenuBarButtonItem);
			this.applicationMenu.ItemLinks.Add(this.openAppMenuBarButtonItem);
			this.applicationMenu.ItemLinks.Add(this.saveAppMenuBarButtonItem);
			this.applicationMenu.ItemLinks.Add(this.closeAppMenuBarButtonItem, true);
			this.applicationMenu.ItemLinks.Add(this.exitAppMenuBarButtonItem, true);
			this.applicationMenu.Name = "applicationMenu";
			this.applicationMenu.Ribbon = this.ribbonControl;
			this.applicationMenu.RightPaneControlContainer = null;
			this.applicationMenu.RightPaneWidth = 240;
			// 
			// newAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.newAppMenuBarButtonItem, "newAppMenuBarButtonItem");
			this.newAppMenuBarButtonItem.Id = 89;
			this.newAppMenuBarButtonItem.LargeImageIndex = 0;
			this.newAppMenuBarButtonItem.Name = "newAppMenuBarButtonItem";
			this.newAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newBarButtonItem_ItemClick);
			// 
			// openAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.openAppMenuBarButtonItem, "openAppMenuBarButtonItem");
			this.openAppMenuBarButtonItem.Id = 90;
			this.openAppMenuBarButtonItem.LargeImageIndex = 1;
			this.openAppMenuBarButtonItem.Name = "openAppMenuBarButtonItem";
			this.openAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openBarButtonItem_ItemClick);
			// 
			// saveAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.saveAppMenuBarButtonItem, "saveAppMenuBarButtonItem");
			this.saveAppMenuBarButtonItem.Id = 91;
			this.saveAppMenuBarButtonItem.LargeImageIndex = 2;
			this.saveAppMenuBarButtonItem.Name = "saveAppMenuBarButtonItem";
			this.saveAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveBarButtonItem_ItemClick);
			// 
			// closeAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.closeAppMenuBarButtonItem, "closeAppMenuBarButtonItem");
			this.closeAppMenuBarButtonItem.Id = 92;
			this.closeAppMenuBarButtonItem.LargeImageIndex = 9;
			this.closeAppMenuBarButtonItem.Name = "closeAppMenuBarButtonItem";
			this.closeAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeBarButtonItem_ItemClick);
			// 
			// exitAppMenuBarButtonItem
			// 
			resources.ApplyResources(this.exitAppMenuBarButtonItem, "exitAppMenuBarButtonItem");
			this.exitAppMenuBarButtonItem.Id = 93;
			this.exitAppMenuBarButtonItem.LargeImageIndex = 10;
			this.exitAppMenuBarButtonItem.Name = "exitAppMenuBarButtonItem";
			this.exitAppMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExitBarButtonItem_ItemClick);
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Id = 74;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// barButtonItem2
			// 
			this.barButtonItem2.Id = 75;
			this.barButtonItem2.Name = "barButtonItem2";
			// 
			// barButtonItem3
			// 
			this.barButtonItem3.Id = 76;
			this.barButtonItem3.Name = "barButtonItem3";
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.Id = 77;
			this.barButtonItem4.Name = "barButtonItem4";
			// 
			// horizontalScrollBarCheckItem
			// 
			resources.ApplyResources(this.horizontalScrollBarCheckItem, "horizontalScrollBarCheckItem");
			this.horizontalScrollBarCheckItem.Id = 8;
			this.horizontalScrollBarCheckItem.ImageIndex = 5;
			this.horizontalScrollBarCheckItem.Name = "horizontalScrollBarCheckItem";
			resources.ApplyResources(toolTipTitleItem1, "toolTipTitleItem1");
			toolTipItem1.LeftIndent = 6;
			resources.ApplyResources(toolTipItem1, "toolTipItem1");
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.horizontalScrollBarCheckItem.SuperTip = superToolTip1;
			this.horizontalScrollBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.horizontalScrollBarCheckItem_CheckedChanged);
			// 
			// openBarButtonItem
			// 
			resources.ApplyResources(this.openBarButtonItem, "openBarButtonItem");
			this.openBarButtonItem.Id = 12;
			this.openBarButtonItem.ImageIndex = 1;
			this.openBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
			this.openBarButtonItem.LargeImageIndex = 1;
			this.openBarButtonItem.Name = "openBarButtonItem";
			resources.ApplyResources(toolTipTitleItem2, "toolTipTitleItem2");
			toolTipItem2.LeftIndent = 6;
			resources.ApplyResources(toolTipItem2, "toolTipItem2");
			superToolTip2.Items.Add(toolTipTitleItem2);
			superToolTip2.Items.Add(toolTipItem2);
			this.openBarButtonItem.SuperTip = superToolTip2;
			this.openBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openBarButtonItem_ItemClick);
			// 
			// saveBarButtonItem
			// 
			resources.ApplyResources(this.saveBarButtonItem, "saveBarButtonItem");
			this.saveBarButtonItem.Id = 13;
			this.saveBarButtonItem.ImageIndex = 2;
			this.saveBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
			this.saveBarButtonItem.LargeImageIndex = 2;
			this.saveBarButtonItem.Name = "saveBarButtonItem";
			resources.ApplyResources(toolTipTitleItem3, "toolTipTitleItem3");
			toolTipItem3.LeftIndent = 6;
			resources.ApplyResources(toolTipItem3, "toolTipItem3");
			superToolTip3.Items.Add(toolTipTitleItem3);
			superToolTip3.Items.Add(toolTipItem3);
			this.saveBarButtonItem.SuperTip = superToolTip3;
			this.saveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveBarButtonItem_ItemClick);
			// 
			// closeBarButtonItem
			// 
			resources.ApplyResources(this.closeBarButtonItem, "closeBarButtonItem");
			this.closeBarButtonItem.Id = 14;
			this.closeBarButtonItem.ImageIndex = 1;
			this.closeBarButtonItem.Name = "closeBarButtonItem";
			resources.ApplyResources(toolTipTitleItem4, "toolTipTitleItem4");
			toolTipItem4.LeftIndent = 6;
			resources.ApplyResources(toolTipItem4, "toolTipItem4");
			superToolTip4.Items.Add(toolTipTitleItem4);
			superToolTip4.Items.Add(toolTipItem4);
			this.closeBarButtonItem.SuperTip = superToolTip4;
			this.closeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeBarButtonItem_ItemClick);
			// 
			// ExitBarButtonItem
			// 
			resources.ApplyResources(this.ExitBarButtonItem, "ExitBarButtonItem");
			this.ExitBarButtonItem.Id = 15;
			this.ExitBarButtonItem.ImageIndex = 0;
			this.ExitBarButtonItem.Name = "ExitBarButtonItem";
			resources.ApplyResources(toolTipTitleItem5, "toolTipTitleItem5");
			toolTipItem5.LeftIndent = 6;
			resources.ApplyResources(toolTipItem5, "toolTipItem5");
			superToolTip5.Items.Add(toolTipTitleItem5);
			superToolTip5.Items.Add(toolTipItem5);
			this.ExitBarButtonItem.SuperTip = superToolTip5;
			this.ExitBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExitBarButtonItem_ItemClick);
			// 
			// captionBarCheckItem
			// 
			this.captionBarCheckItem.Id = 32;
			this.captionBarCheckItem.Name = "captionBarCheckItem";
			// 
			// editMaskBarCheckItem
			// 
			this.editMaskBarCheckItem.Id = 33;
			this.editMaskBarCheckItem.Name = "editMaskBarCheckItem";
			// 
			// emptyBarCheckItem
			// 
			this.emptyBarCheckItem.Id = 34;
			this.emptyBarCheckItem.Name = "emptyBarCheckItem";
			// 
			// addLocaleBarButtonItem
			// 
			resources.ApplyResources(this.addLocaleBarButtonItem, "addLocaleBarButtonItem");
			this.addLocaleBarButtonItem.Id = 37;
			this.addLocaleBarButtonItem.Name = "addLocaleBarButtonItem";
			this.addLocaleBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addLocaleBarButtonItem_ItemClick);
			// 
			// removeLocaleBarButtonItem
			// 
			resources.ApplyResources(this.removeLocaleBarButtonItem, "removeLocaleBarButtonItem");
			this.removeLocaleBarButtonItem.Id = 38;
			this.removeLocaleBarButtonItem.Name = "removeLocaleBarButtonItem";
			this.removeLocaleBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.removeLocaleBarButtonItem_ItemClick);
			// 
			// barSubItem1
			// 
			resources.ApplyResources(this.barSubItem1, "barSubItem1");
			this.barSubItem1.Id = 39;
			this.barSubItem1.ImageIndex = 8;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.addLocaleBarButtonItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.removeLocaleBarButtonItem)});
			this.barSubItem1.Name = "barSubItem1";
			resources.ApplyResources(toolTipTitleItem6, "toolTipTitleItem6");
			toolTipItem6.LeftIndent = 6;
			resources.ApplyResources(toolTipItem6, "toolTipItem6");
			superToolTip6.Items.Add(toolTipTitleItem6);
			superToolTip6.Items.Add(toolTipItem6);
			this.barSubItem1.SuperTip = superToolTip6;
			// 
			// statusBarEditItem
			// 
			this.statusBarEditItem.Edit = this.repositoryItemStatusComboBox;
			this.statusBarEditItem.Id = 51;
			this.statusBarEditItem.ImageIndex = 6;
			this.statusBarEditItem.Name = "statusBarEditItem";
			resources.ApplyResources(toolTipTitleItem7, "toolTipTitleItem7");
			toolTipItem7.LeftIndent = 6;
			resources.ApplyResources(toolTipItem7, "toolTipItem7");
			superToolTip7.Items.Add(toolTipTitleItem7);
			superToolTip7.Items.Add(toolTipItem7);
			this.statusBarEditItem.SuperTip = superToolTip7;
			this.statusBarEditItem.Width = 84;
			this.statusBarEditItem.EditValueChanged += new System.EventHandler(this.statusBarEditItem_EditValueChanged);
			// 
			// repositoryItemStatusComboBox
			// 
			this.repositoryItemStatusComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			resources.ApplyResources(this.repositoryItemStatusComboBox, "repositoryItemStatusComboBox");
			this.repositoryItemStatusComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemStatusComboBox.Buttons"))))});
			this.repositoryItemStatusComboBox.Name = "repositoryItemStatusComboBox";
			this.repositoryItemStatusComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// barButtonItem8
			// 
			resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
			this.barButtonItem8.Id = 53;
			this.barButtonItem8.Name = "barButtonItem8";
			// 
			// barCheckItem2
			// 
			resources.ApplyResources(this.barCheckItem2, "barCheckItem2");
			this.barCheckItem2.Id = 54;
			this.barCheckItem2.Name = "barCheckItem2";
			// 
			// qualityStatusColorsBarCheckItem
			// 
			resources.ApplyResources(this.qualityStatusColorsBarCheckItem, "qualityStatusColorsBarCheckItem");
			this.qualityStatusColorsBarCheckItem.Id = 56;
			this.qualityStatusColorsBarCheckItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q));
			this.qualityStatusColorsBarCheckItem.LargeImageIndex = 8;
			this.qualityStatusColorsBarCheckItem.Name = "qualityStatusColorsBarCheckItem";
			resources.ApplyResources(toolTipTitleItem8, "toolTipTitleItem8");
			toolTipItem8.LeftIndent = 6;
			resources.ApplyResources(toolTipItem8, "toolTipItem8");
			superToolTip8.Items.Add(toolTipTitleItem8);
			superToolTip8.Items.Add(toolTipItem8);
			this.qualityStatusColorsBarCheckItem.SuperTip = superToolTip8;
			this.qualityStatusColorsBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.qualityStatusColorsBarCheckItem_CheckedChanged);
			// 
			// projectPropertiesBarButtonItem
			// 
			resources.ApplyResources(this.projectPropertiesBarButtonItem, "projectPropertiesBarButtonItem");
			this.projectPropertiesBarButtonItem.Id = 60;
			this.projectPropertiesBarButtonItem.ImageIndex = 3;
			this.projectPropertiesBarButtonItem.Name = "projectPropertiesBarButtonItem";
			resources.ApplyResources(toolTipTitleItem9, "toolTipTitleItem9");
			toolTipItem9.LeftIndent = 6;
			resources.ApplyResources(toolTipItem9, "toolTipItem9");
			superToolTip9.Items.Add(toolTipTitleItem9);
			superToolTip9.Items.Add(toolTipItem9);
			this.projectPropertiesBarButtonItem.SuperTip = superToolTip9;
			this.projectPropertiesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.projectPropertiesBarButtonItem_ItemClick);
			// 
			// synchBarButtonItem
			// 
			resources.ApplyResources(this.synchBarButtonItem, "synchBarButtonItem");
			this.synchBarButtonItem.Id = 61;
			this.synchBarButtonItem.ImageIndex = 2;
			this.synchBarButtonItem.Name = "synchBarButtonItem";
			resources.ApplyResources(toolTipTitleItem10, "toolTipTitleItem10");
			toolTipItem10.LeftIndent = 6;
			resources.ApplyResources(toolTipItem10, "toolTipItem10");
			superToolTip10.Items.Add(toolTipTitleItem10);
			superToolTip10.Items.Add(toolTipItem10);
			this.synchBarButtonItem.SuperTip = superToolTip10;
			this.synchBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.synchBarButtonItem_ItemClick);
			// 
			// translationStatusBackcolorsBarCheckItem
			// 
			resources.ApplyResources(this.translationStatusBackcolorsBarCheckItem, "translationStatusBackcolorsBarCheckItem");
			this.translationStatusBackcolorsBarCheckItem.Id = 65;
			this.translationStatusBackcolorsBarCheckItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T));
			this.translationStatusBackcolorsBarCheckItem.LargeImageIndex = 7;
			this.translationStatusBackcolorsBarCheckItem.Name = "translationStatusBackcolorsBarCheckItem";
			resources.ApplyResources(toolTipTitleItem11, "toolTipTitleItem11");
			toolTipItem11.LeftIndent = 6;
			resources.ApplyResources(toolTipItem11, "toolTipItem11");
			superToolTip11.Items.Add(toolTipTitleItem11);
			superToolTip11.Items.Add(toolTipItem11);
			this.translationStatusBackcolorsBarCheckItem.SuperTip = superToolTip11;
			this.translationStatusBackcolorsBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.translationStatusBackcolorsBarCheckItem_CheckedChanged);
			// 
			// barCheckItem11
			// 
			resources.ApplyResources(this.barCheckItem11, "barCheckItem11");
			this.barCheckItem11.Id = 67;
			this.barCheckItem11.Name = "barCheckItem11";
			// 
			// updateBarButtonItem
			// 
			resources.ApplyResources(this.updateBarButtonItem, "updateBarButtonItem");
			this.updateBarButtonItem.Id = 69;
			this.updateBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W));
			this.updateBarButtonItem.LargeImageIndex = 5;
			this.updateBarButtonItem.Name = "updateBarButtonItem";
			resources.ApplyResources(toolTipTitleItem12, "toolTipTitleItem12");
			toolTipItem12.LeftIndent = 6;
			resources.ApplyResources(toolTipItem12, "toolTipItem12");
			superToolTip12.Items.Add(toolTipTitleItem12);
			superToolTip12.Items.Add(toolTipItem12);
			this.updateBarButtonItem.SuperTip = superToolTip12;
			this.updateBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.updateBarButtonItem_ItemClick);
			// 
			// windowsBarSubItem
			// 
			resources.ApplyResources(this.windowsBarSubItem, "windowsBarSubItem");
			this.windowsBarSubItem.Id = 70;
			this.windowsBarSubItem.ImageIndex = 4;
			this.windowsBarSubItem.Name = "windowsBarSubItem";
			resources.ApplyResources(toolTipTitleItem13, "toolTipTitleItem13");
			toolTipItem13.LeftIndent = 6;
			resources.ApplyResources(toolTipItem13, "toolTipItem13");
			superToolTip13.Items.Add(toolTipTitleItem13);
			superToolTip13.Items.Add(toolTipItem13);
			this.windowsBarSubItem.SuperTip = superToolTip13;
			// 
			// generateBarButtonItem
			// 
			resources.ApplyResources(this.generateBarButtonItem, "generateBarButtonItem");
			this.generateBarButtonItem.Id = 73;
			this.generateBarButtonItem.Name = "generateBarButtonItem";
			this.generateBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.generateBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateBarButtonItem_ItemClick);
			// 
			// findBarButtonItem
			// 
			resources.ApplyResources(this.findBarButtonItem, "findBarButtonItem");
			this.findBarButtonItem.Id = 82;
			this.findBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
			this.findBarButtonItem.LargeImageIndex = 6;
			this.findBarButtonItem.Name = "findBarButtonItem";
			resources.ApplyResources(toolTipTitleItem14, "toolTipTitleItem14");
			toolTipItem14.LeftIndent = 6;
			resources.ApplyResources(toolTipItem14, "toolTipItem14");
			superToolTip14.Items.Add(toolTipTitleItem14);
			superToolTip14.Items.Add(toolTipItem14);
			this.findBarButtonItem.SuperTip = superToolTip14;
			this.findBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.findBarButtonItem_ItemClick);
			// 
			// verifyBarButtonItem
			// 
			resources.ApplyResources(this.verifyBarButtonItem, "verifyBarButtonItem");
			this.verifyBarButtonItem.Id = 83;
			this.verifyBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
			this.verifyBarButtonItem.LargeImageIndex = 3;
			this.verifyBarButtonItem.Name = "verifyBarButtonItem";
			resources.ApplyResources(toolTipTitleItem15, "toolTipTitleItem15");
			toolTipItem15.LeftIndent = 6;
			resources.ApplyResources(toolTipItem15, "toolTipItem15");
			superToolTip15.Items.Add(toolTipTitleItem15);
			superToolTip15.Items.Add(toolTipItem15);
			this.verifyBarButtonItem.SuperTip = superToolTip15;
			this.verifyBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.verifyBarButtonItem_ItemClick);
			// 
			// newVSBarButtonItem
			// 
			resources.ApplyResources(this.newVSBarButtonItem, "newVSBarButtonItem");
			this.newVSBarButtonItem.Id = 86;
			this.newVSBarButtonItem.Name = "newVSBarButtonItem";
			// 
			// newBinaryBarButtonItem
			// 
			resources.ApplyResources(this.newBinaryBarButtonItem, "newBinaryBarButtonItem");
			this.newBinaryBarButtonItem.Id = 87;
			this.newBinaryBarButtonItem.Name = "newBinaryBarButtonItem";
			this.newBinaryBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newBinaryBarButtonItem_ItemClick);
			// 
			// newBarButtonItem
			// 
			resources.ApplyResources(this.newBarButtonItem, "newBarButtonItem");
			this.newBarButtonItem.Id = 88;
			this.newBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
			this.newBarButtonItem.LargeImageIndex = 0;
			this.newBarButtonItem.Name = "newBarButtonItem";
			resources.ApplyResources(toolTipTitleItem16, "toolTipTitleItem16");
			toolTipItem16.LeftIndent = 6;
			resources.ApplyResources(toolTipItem16, "toolTipItem16");
			superToolTip16.Items.Add(toolTipTitleItem16);
			superToolTip16.Items.Add(toolTipItem16);
			this.newBarButtonItem.SuperTip = superToolTip16;
			this.newBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newBarButtonItem_ItemClick);
			// 
			// importBarButtonItem
			// 
			resources.ApplyResources(this.importBarButtonItem, "importBarButtonItem");
			this.importBarButtonItem.Id = 94;
			this.importBarButtonItem.ImageIndex = 7;
			this.importBarButtonItem.Name = "importBarButtonItem";
			resources.ApplyResources(toolTipTitleItem17, "toolTipTitleItem17");
			toolTipItem17.LeftIndent = 6;
			resources.ApplyResources(toolTipItem17, "toolTipItem17");
			superToolTip17.Items.Add(toolTipTitleItem17);
			superToolTip17.Items.Add(toolTipItem17);
			this.importBarButtonItem.SuperTip = superToolTip17;
			this.importBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.importBarButtonItem_ItemClick);
			// 
			// barButtonGroup1
			// 
			resources.ApplyResources(this.barButtonGroup1, "barButtonGroup1");
			this.barButtonGroup1.Id = 95;
			this.barButtonGroup1.Name = "barButtonGroup1";
			// 
			// barButtonGroup2
			// 
			resources.ApplyResources(this.barButtonGroup2, "barButtonGroup2");
			this.barButtonGroup2.Id = 96;
			this.barButtonGroup2.Name = "barButtonGroup2";
			// 
			// barButtonItem9
			// 
			resources.ApplyResources(this.barButtonItem9, "barButtonItem9");
			this.barButtonItem9.Id = 97;
			this.barButtonItem9.Name = "barButtonItem9";
			// 
			// helpBarButtonItem
			// 
			resources.ApplyResources(this.helpBarButtonItem, "helpBarButtonItem");
			this.helpBarButtonItem.Id = 101;
			this.helpBarButtonItem.ImageIndex = 9;
			this.helpBarButtonItem.Name = "helpBarButtonItem";
			this.helpBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.helpBarButtonItem_ItemClick);
			// 
			// mainRibbonPage
			// 
			this.mainRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
				this.fileRibbonPageGroup,
				this.editRibbonPageGroup,
				this.localizationRibbonPageGroup,
				this.projectRibbonPageGroup,
				this.viewRibbonPageGroup});
			this.mainRibbonPage.KeyTip = "";
			this.mainRibbonPage.Name = "mainRibbonPage";
			resources.ApplyResources(this.mainRibbonPage, "mainRibbonPage");
			// 
			// fileRibbonPageGroup
			// 
			this.fileRibbonPageGroup.ItemLinks.Add(this.newBarButtonItem);
			this.fileRibbonPageGroup.ItemLinks.Add(this.newBinaryBarButtonItem);
			this.fileRibbonPageGroup.ItemLinks.Add(this.openBarButtonItem);
			this.fileRibbonPageGroup.ItemLinks.Add(this.saveBarButtonItem);
			this.fileRibbonPageGroup.ItemLinks.Add(this.importBarButtonItem, true);
			this.fileRibbonPageGroup.ItemLinks.Add(this.closeBarButtonItem);
			this.fileRibbonPageGroup.ItemLinks.Add(this.ExitBarButtonItem);
			this.fileRibbonPageGroup.KeyTip = "";
			this.fileRibbonPageGroup.Name = "fileRibbonPageGroup";
			this.fileRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.fileRibbonPageGroup, "fileRibbonPageGroup");
			// 
			// editRibbonPageGroup
			// 
			this.editRibbonPageGroup.ItemLinks.Add(this.findBarButtonItem);
			this.editRibbonPageGroup.KeyTip = ".NETASSEMBLIES (*.EXE; *.DLL)|*.EXE;*.DLL";
			this.editRibbonPageGroup.Name = "editRibbonPageGroup";
			this.editRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.editRibbonPageGroup, "editRibbonPageGroup");
			// 
			// localizationRibbonPageGroup
			// 
			this.localizationRibbonPageGroup.ItemLinks.Add(this.barSubItem1);
			this.localizationRibbonPageGroup.ItemLinks.Add(this.statusBarEditItem);
			this.localizationRibbonPageGroup.KeyTip = "";
			this.localizationRibbonPageGroup.Name = "localizationRibbonPageGroup";
			this.localizationRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.localizationRibbonPageGroup, "localizationRibbonPageGroup");
			// 
			// projectRibbonPageGroup
			// 
			this.projectRibbonPageGroup.ItemLinks.Add(this.updateBarButtonItem);
			this.projectRibbonPageGroup.ItemLinks.Add(this.verifyBarButtonItem);
			this.projectRibbonPageGroup.ItemLinks.Add(this.synchBarButtonItem);
			this.projectRibbonPageGroup.ItemLinks.Add(this.projectPropertiesBarButtonItem);
			this.projectRibbonPageGroup.ItemLinks.Add(this.generateBarButtonItem);
			this.projectRibbonPageGroup.KeyTip = ".NETASSEMBLIES (*.EXE; *.DLL)|*.EXE;*.DLL";
			this.projectRibbonPageGroup.Name = "projectRibbonPageGroup";
			this.projectRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.projectRibbonPageGroup, "projectRibbonPageGroup");
			// 
			// viewRibbonPageGroup
			// 
			this.viewRibbonPageGroup.ItemLinks.Add(this.translationStatusBackcolorsBarCheckItem);
			this.viewRibbonPageGroup.ItemLinks.Add(this.qualityStatusColorsBarCheckItem);
			this.viewRibbonPageGroup.ItemLinks.Add(this.horizontalScrollBarCheckItem, true);
			this.viewRibbonPageGroup.ItemLinks.Add(this.windowsBarSubItem);
			this.viewRibbonPageGroup.ItemLinks.Add(this.helpBarButtonItem);
			this.viewRibbonPageGroup.KeyTip = "";
			this.viewRibbonPageGroup.Name = "viewRibbonPageGroup";
			this.viewRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.viewRibbonPageGroup, "viewRibbonPageGroup");
			// 
			// repositoryItemCheckEdit3
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
			this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
			// 
			// repositoryItemCheckEdit4
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
			this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
			// 
			// repositoryItemHyperLinkEdit1
			// 
			resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
			this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
			// 
			// repositoryItemPopupContainerEdit1
			// 
			resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
			this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit1.Buttons"))))});
			this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
			// 
			// repositoryItemImageComboBox1
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			// 
			// repositoryItemComboBox1
			// 
			resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			// 
			// repositoryItemRadioGroup1
			// 
			this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "fer"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "rere"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "frrg")});
			this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
			// 
			// repositoryItemLookUpEdit1
			// 
			resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			// 
			// repositoryItemTextEdit1
			// 
			resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// repositoryItemButtonEdit1
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			// 
			// repositoryItemButtonEdit2
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
			this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.vblp";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// barEditItem4
			// 
			resources.ApplyResources(this.barEditItem4, "barEditItem4");
			this.barEditItem4.Edit = this.repositoryItemCheckEdit4;
			this.barEditItem4.Id = 28;
			this.barEditItem4.Name = "barEditItem4";
			// 
			// barEditItem3
			// 
			resources.ApplyResources(this.barEditItem3, "barEditItem3");
			this.barEditItem3.Edit = this.repositoryItemCheckEdit3;
			this.barEditItem3.Id = 27;
			this.barEditItem3.Name = "barEditItem3";
			// 
			// mainPanelControl
			// 
			this.mainPanelControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mainPanelControl.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.mainPanelControl, "mainPanelControl");
			this.mainPanelControl.Name = "mainPanelControl";
			// 
			// openProjectDialog
			// 
			this.openProjectDialog.DefaultExt = "*.csproj";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "*.locproj";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// barButtonItem5
			// 
			resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
			this.barButtonItem5.Id = 37;
			this.barButtonItem5.Name = "barButtonItem5";
			// 
			// barButtonItem6
			// 
			resources.ApplyResources(this.barButtonItem6, "barButtonItem6");
			this.barButtonItem6.Id = 37;
			this.barButtonItem6.Name = "barButtonItem6";
			// 
			// barButtonItem7
			// 
			resources.ApplyResources(this.barButtonItem7, "barButtonItem7");
			this.barButtonItem7.Id = 37;
			this.barButtonItem7.Name = "barButtonItem7";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.findBarButtonItem);
			this.ribbonPageGroup1.KeyTip = ".NETASSEMBLIES (*.EXE; *.DLL)|*.EXE;*.DLL";
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.findBarButtonItem);
			this.ribbonPageGroup2.KeyTip = ".NETASSEMBLIES (*.EXE; *.DLL)|*.EXE;*.DLL";
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainPanelControl);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbonControl);
			this.Name = "MainForm";
			this.Ribbon = this.ribbonControl;
			this.StatusBar = this.ribbonStatusBar;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.resourceItemBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smallRibbonImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bigRibbonImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemStatusComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.BindingSource resourceItemBindingSource;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.Utils.ImageCollection smallRibbonImageCollection;
		private DevExpress.Utils.ImageCollection bigRibbonImageCollection;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private DevExpress.XtraBars.BarEditItem barEditItem4;
		private DevExpress.XtraBars.BarEditItem barEditItem3;
		private DevExpress.XtraEditors.PanelControl mainPanelControl;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.BarButtonItem barButtonItem4;
		private DevExpress.XtraBars.BarCheckItem horizontalScrollBarCheckItem;
		private DevExpress.XtraBars.BarButtonItem openBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem saveBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem closeBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem ExitBarButtonItem;
		private DevExpress.XtraBars.BarCheckItem captionBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem editMaskBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem emptyBarCheckItem;
		private DevExpress.XtraBars.Ribbon.RibbonPage mainRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup fileRibbonPageGroup;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup viewRibbonPageGroup;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
		private System.Windows.Forms.OpenFileDialog openProjectDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private DevExpress.XtraBars.BarButtonItem addLocaleBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem removeLocaleBarButtonItem;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup localizationRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem barButtonItem5;
		private DevExpress.XtraBars.BarButtonItem barButtonItem6;
		private DevExpress.XtraBars.BarButtonItem barButtonItem7;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private DevExpress.XtraBars.BarEditItem statusBarEditItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemStatusComboBox;
		private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem8;
		private DevExpress.XtraBars.BarCheckItem barCheckItem2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraBars.BarCheckItem qualityStatusColorsBarCheckItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup projectRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem projectPropertiesBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem synchBarButtonItem;
		private DevExpress.XtraBars.BarCheckItem translationStatusBackcolorsBarCheckItem;
		private DevExpress.XtraBars.BarCheckItem barCheckItem11;
		private DevExpress.XtraBars.BarButtonItem updateBarButtonItem;
		private DevExpress.XtraBars.BarSubItem windowsBarSubItem;
		private DevExpress.XtraBars.BarButtonItem generateBarButtonItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup editRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem findBarButtonItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private DevExpress.XtraBars.BarButtonItem verifyBarButtonItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.BarButtonItem newVSBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem newBinaryBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem newBarButtonItem;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
		private DevExpress.XtraBars.BarButtonItem newAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem openAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem saveAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem closeAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem exitAppMenuBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem importBarButtonItem;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem9;
		private DevExpress.XtraBars.BarButtonItem copyrightBarButtonItem;
		private DevExpress.XtraBars.BarStaticItem licenseBarStaticItem;
		private DevExpress.XtraBars.BarButtonItem helpBarButtonItem;
	}
}
