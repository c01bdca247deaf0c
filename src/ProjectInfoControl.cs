using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using System.Collections.Generic;

namespace Babylon
{
	public class ProjectInfoControl : XtraUserControl
	{
		/// <summary>
		/// One chart slice. Value starts at zero and is incremented once per counted item.
		/// </summary>
		class ChartDataPoint
		{
			public string Name;
			public int Value;

			public ChartDataPoint(string name)
			{
				Name = name;
			}
		}

		private List<ResourceItem> _items;

		private System.ComponentModel.IContainer components;
		private DevExpress.Utils.ImageCollection translationStatusImageCollection;
		private DevExpress.Utils.ImageCollection qualityStatusImageCollection;
		private DevExpress.XtraEditors.MemoEdit memoEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.MemoEdit memoEdit2;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraCharts.ChartControl translationStatusChartControl;
		private DevExpress.XtraCharts.ChartControl qualityStatusChartControl;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.ListBoxControl localesListBoxControl;

		private List<string> _activeLocales;
		public List<string> ActiveLocales
		{
			get { return _activeLocales; }
			// Null is rejected here because the list box and RefreshInfo both enumerate this list.
			set
			{
				if (value == null) throw new ArgumentNullException("value");
				_activeLocales = value;
				SetupActiveLocales();
			}
		}
		void SetupActiveLocales()
		{
			// Index 0 is always the all-locales entry. RefreshInfo treats SelectedIndex below 1,
			// including -1 for no selection, as all locales.
			localesListBoxControl.Items.Clear();
			localesListBoxControl.Items.Add(Babylon.Properties.Resources.txt_StatusScopeAllLocales);
			foreach (string locale in _activeLocales)
			{
				// The neutral "" locale gets no entry, so every entry from index 1 on is a real
				// locale name.
				if (locale == "") continue;
				localesListBoxControl.Items.Add(locale);
			}
		}

		#region Construction

		public ProjectInfoControl()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Public methods

		public void DisplayInfo(List<ResourceItem> items)
		{
			if (items == null) throw new ArgumentNullException("items");

			_items = items;

			RefreshInfo();
		}



		private void localesListBoxControl_SelectedValueChanged(object sender, EventArgs e)
		{
			RefreshInfo();
		}

		public override void Refresh()
		{
			base.Refresh();
			RefreshInfo();
		}
		#endregion

		#region Private methods

		private void RefreshInfo()
		{
			// Does nothing until DisplayInfo has supplied items, so Refresh and selection changes
			// before that are no-ops.
			if (_items == null) return;

			// The order of these slots must match the TranslationStatus integer values, because
			// counts are indexed by (int)status. For example, DoNotTranslate lands in slot 4.
			List<ChartDataPoint> translationStatusChartData = new List<ChartDataPoint>();
			translationStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(TranslationStatus), TranslationStatus.ToBeTranslated.ToString())));
			translationStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(TranslationStatus), TranslationStatus.PartiallyTranslated.ToString())));
			translationStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(TranslationStatus), TranslationStatus.Translated.ToString())));
			translationStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(TranslationStatus), TranslationStatus.Changed.ToString())));
			translationStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(TranslationStatus), TranslationStatus.DoNotTranslate.ToString())));

			// Indexed by (int)status - 1, so None (0) has no slot and is never charted.
			// AutoTranslated (1) counts in slot 0.
			List<ChartDataPoint> qualityStatusChartData = new List<ChartDataPoint>();
			qualityStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(QualityStatus), QualityStatus.AutoTranslated.ToString())));
			qualityStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(QualityStatus), QualityStatus.ToReview.ToString())));
			qualityStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(QualityStatus), QualityStatus.Warning.ToString())));
			qualityStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(QualityStatus), QualityStatus.Error.ToString())));
			qualityStatusChartData.Add(new ChartDataPoint(ResourceTools.GetEnumItemText(typeof(QualityStatus), QualityStatus.Approved.ToString())));

			foreach (ResourceItem item in _items)
			{
				// An item that is do-not-translate across the active locales counts only here,
				// whatever locale is selected, and never adds to the quality chart.
				if (item.GetTranslationStatus(_activeLocales) == TranslationStatus.DoNotTranslate)
				{
					translationStatusChartData[(int)TranslationStatus.DoNotTranslate].Value++;
				}
				else
					if (localesListBoxControl.SelectedIndex < 1)
					{
						// With all locales selected, both statuses are aggregated over the active
						// locales.
						QualityStatus qualStatus = item.GetQualityStatus(_activeLocales);
						TranslationStatus transStatus = item.GetTranslationStatus(_activeLocales);

						translationStatusChartData[(int)transStatus].Value += 1;
						if (qualStatus != QualityStatus.None)
							qualityStatusChartData[(int)qualStatus - 1].Value += 1;
					}
					else
					{
						// An item lacking the selected locale counts as to be translated and adds
						// nothing to quality.
						if (item.GetLocaleItem(localesListBoxControl.SelectedValue.ToString()) != null)
						{
							QualityStatus qualStatus = item.GetLocaleItem(localesListBoxControl.SelectedValue.ToString()).QualityStatus;
							TranslationStatus transStatus = item.GetLocaleItem(localesListBoxControl.SelectedValue.ToString()).TranslationStatus;

							translationStatusChartData[(int)transStatus].Value += 1;
							if (qualStatus != QualityStatus.None)
								qualityStatusChartData[(int)qualStatus - 1].Value += 1;
						}
						else
						{
							translationStatusChartData[(int)TranslationStatus.ToBeTranslated].Value++;
						}
					}
			}

			// Series[0] is the designer's single pie series. Its sample points are replaced by the
			// five counted slots on every refresh.
			translationStatusChartControl.Series[0].Points.Clear();
			translationStatusChartControl.Series[0].Points.AddRange(new SeriesPoint[] {
																		new SeriesPoint(translationStatusChartData[0].Name, new double[] {translationStatusChartData[0].Value}),
																		new SeriesPoint(translationStatusChartData[1].Name, new double[] {translationStatusChartData[1].Value}),
																		new SeriesPoint(translationStatusChartData[2].Name, new double[] {translationStatusChartData[2].Value}),
																		new SeriesPoint(translationStatusChartData[3].Name, new double[] {translationStatusChartData[3].Value}),
																		new SeriesPoint(translationStatusChartData[4].Name, new double[] {translationStatusChartData[4].Value})});


			qualityStatusChartControl.Series[0].Points.Clear();
			qualityStatusChartControl.Series[0].Points.AddRange(new SeriesPoint[] {
																	new SeriesPoint(qualityStatusChartData[0].Name, new double[] {qualityStatusChartData[0].Value}),
																	new SeriesPoint(qualityStatusChartData[1].Name, new double[] {qualityStatusChartData[1].Value}),
																	new SeriesPoint(qualityStatusChartData[2].Name, new double[] {qualityStatusChartData[2].Value}),
																	new SeriesPoint(qualityStatusChartData[3].Name, new double[] {qualityStatusChartData[3].Value}),
																	new SeriesPoint(qualityStatusChartData[4].Name, new double[] {qualityStatusChartData[4].Value})});
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectInfoControl));
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("to be translated", new object[] {
																																	  ((object)(2500))}, 0);
			DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("partially translated", new object[] {
																																		 ((object)(1043))}, 1);
			DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint("translated", new object[] {
																																   ((object)(302))}, 2);
			DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint("do not translate", new object[] {
																																	 ((object)(43))}, 3);
			DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
			DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
			DevExpress.XtraCharts.PiePointOptions piePointOptions2 = new DevExpress.XtraCharts.PiePointOptions();
			DevExpress.XtraCharts.PieSeriesView pieSeriesView5 = new DevExpress.XtraCharts.PieSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.SimpleDiagram simpleDiagram2 = new DevExpress.XtraCharts.SimpleDiagram();
			DevExpress.XtraCharts.PaletteEntry paletteEntry6 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((System.Byte)(145)), ((System.Byte)(145)), ((System.Byte)(145))), System.Drawing.Color.FromArgb(((System.Byte)(145)), ((System.Byte)(145)), ((System.Byte)(145))));
			DevExpress.XtraCharts.PaletteEntry paletteEntry7 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((System.Byte)(68)), ((System.Byte)(105)), ((System.Byte)(168))), System.Drawing.Color.FromArgb(((System.Byte)(68)), ((System.Byte)(105)), ((System.Byte)(168))));
			DevExpress.XtraCharts.PaletteEntry paletteEntry8 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(88))), System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(88))));
			DevExpress.XtraCharts.PaletteEntry paletteEntry9 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((System.Byte)(214)), ((System.Byte)(73)), ((System.Byte)(73))), System.Drawing.Color.FromArgb(((System.Byte)(214)), ((System.Byte)(73)), ((System.Byte)(73))));
			DevExpress.XtraCharts.PaletteEntry paletteEntry10 = new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((System.Byte)(67)), ((System.Byte)(163)), ((System.Byte)(67))), System.Drawing.Color.FromArgb(((System.Byte)(67)), ((System.Byte)(163)), ((System.Byte)(67))));
			DevExpress.XtraCharts.Palette palette3 = new DevExpress.XtraCharts.Palette("Quality", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
																																 paletteEntry6,
																																 paletteEntry7,
																																 paletteEntry8,
																																 paletteEntry9,
																																 paletteEntry10});
			DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint("autot translated", new object[] {
																																	  ((object)(3))}, 4);
			DevExpress.XtraCharts.SeriesPoint seriesPoint6 = new DevExpress.XtraCharts.SeriesPoint("to review", new object[] {
																																 ((object)(10))}, 0);
			DevExpress.XtraCharts.SeriesPoint seriesPoint7 = new DevExpress.XtraCharts.SeriesPoint("warning", new object[] {
																																((object)(5))}, 1);
			DevExpress.XtraCharts.SeriesPoint seriesPoint8 = new DevExpress.XtraCharts.SeriesPoint("error", new object[] {
																															((object)(7))}, 2);
			DevExpress.XtraCharts.SeriesPoint seriesPoint9 = new DevExpress.XtraCharts.SeriesPoint("approved", new object[] {
																															  ((object)(2))}, 3);
			DevExpress.XtraCharts.PieSeriesView pieSeriesView4 = new DevExpress.XtraCharts.PieSeriesView();
			DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel4 = new DevExpress.XtraCharts.PieSeriesLabel();
			DevExpress.XtraCharts.PiePointOptions piePointOptions4 = new DevExpress.XtraCharts.PiePointOptions();
			DevExpress.XtraCharts.PieSeriesView pieSeriesView6 = new DevExpress.XtraCharts.PieSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle6 = new DevExpress.XtraCharts.ChartTitle();
			this.translationStatusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.qualityStatusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.translationStatusChartControl = new DevExpress.XtraCharts.ChartControl();
			this.qualityStatusChartControl = new DevExpress.XtraCharts.ChartControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.localesListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.translationStatusImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityStatusImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.translationStatusChartControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityStatusChartControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.localesListBoxControl)).BeginInit();
			this.SuspendLayout();
			// 
			// translationStatusImageCollection
			// 
			this.translationStatusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("translationStatusImageCollection.ImageStream")));
			// 
			// qualityStatusImageCollection
			// 
			this.qualityStatusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("qualityStatusImageCollection.ImageStream")));
			// 
			// memoEdit1
			// 
			this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.memoEdit1.Location = new System.Drawing.Point(0, 18);
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.Properties.AcceptsTab = true;
			this.memoEdit1.Size = new System.Drawing.Size(420, 69);
			this.memoEdit1.TabIndex = 1;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.labelControl1.AutoEllipsis = true;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl1.Location = new System.Drawing.Point(0, 0);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(420, 18);
			this.labelControl1.TabIndex = 8;
			this.labelControl1.Text = " Invariant language";
			// 
			// memoEdit2
			// 
			this.memoEdit2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.memoEdit2.Location = new System.Drawing.Point(0, 18);
			this.memoEdit2.Name = "memoEdit2";
			this.memoEdit2.Properties.AcceptsTab = true;
			this.memoEdit2.Size = new System.Drawing.Size(414, 69);
			this.memoEdit2.TabIndex = 9;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.labelControl2.AutoEllipsis = true;
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl2.Location = new System.Drawing.Point(0, 0);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(414, 18);
			this.labelControl2.TabIndex = 10;
			this.labelControl2.Text = " [en-US]";
			// 
			// translationStatusChartControl
			// 
			this.translationStatusChartControl.Location = new System.Drawing.Point(94, 6);
			this.translationStatusChartControl.Name = "translationStatusChartControl";
			this.translationStatusChartControl.PaletteName = "Origin";
			series2.Name = "Series 1";
			series2.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
																				seriesPoint1,
																				seriesPoint2,
																				seriesPoint3,
																				seriesPoint4});
			pieSeriesView2.RuntimeExploding = false;
			pieSeriesView2.ExplodedDistancePercentage = 2;
			series2.View = pieSeriesView2;
			pieSeriesLabel2.Visible = false;
			series2.Label = pieSeriesLabel2;
			piePointOptions2.PercentOptions.ValueAsPercent = false;
			piePointOptions2.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
			series2.PointOptions = piePointOptions2;
			this.translationStatusChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
																										   series2};
			pieSeriesView5.RuntimeExploding = false;
			this.translationStatusChartControl.SeriesTemplate.View = pieSeriesView5;
			this.translationStatusChartControl.Size = new System.Drawing.Size(331, 166);
			this.translationStatusChartControl.TabIndex = 0;
			chartTitle4.Font = new System.Drawing.Font("Tahoma", 12F);
			chartTitle4.Text = "Translation status";
			this.translationStatusChartControl.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
																										  chartTitle4});
			// 
			// qualityStatusChartControl
			// 
			this.qualityStatusChartControl.AppearanceName = "Chameleon";
			simpleDiagram2.Dimension = 2;
			this.qualityStatusChartControl.Diagram = simpleDiagram2;
			this.qualityStatusChartControl.Location = new System.Drawing.Point(431, 6);
			this.qualityStatusChartControl.Name = "qualityStatusChartControl";
			this.qualityStatusChartControl.PaletteName = "Quality";
			this.qualityStatusChartControl.PaletteRepository.Add("Quality", palette3);
			series3.Name = "Series 1";
			series3.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
																				seriesPoint5,
																				seriesPoint6,
																				seriesPoint7,
																				seriesPoint8,
																				seriesPoint9});
			pieSeriesView4.RuntimeExploding = false;
			pieSeriesView4.ExplodedDistancePercentage = 2;
			series3.View = pieSeriesView4;
			pieSeriesLabel4.Visible = false;
			series3.Label = pieSeriesLabel4;
			piePointOptions4.PercentOptions.ValueAsPercent = false;
			piePointOptions4.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
			series3.PointOptions = piePointOptions4;
			this.qualityStatusChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
																									   series3};
			pieSeriesView6.RuntimeExploding = false;
			this.qualityStatusChartControl.SeriesTemplate.View = pieSeriesView6;
			this.qualityStatusChartControl.Size = new System.Drawing.Size(331, 166);
			this.qualityStatusChartControl.TabIndex = 1;
			chartTitle6.Font = new System.Drawing.Font("Tahoma", 12F);
			chartTitle6.Text = "Quality status";
			this.qualityStatusChartControl.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
																									  chartTitle6});
			// 
			// groupControl1
			// 
			this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.groupControl1.Controls.Add(this.localesListBoxControl);
			this.groupControl1.Location = new System.Drawing.Point(3, 6);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(85, 166);
			this.groupControl1.TabIndex = 2;
			this.groupControl1.Text = "Locale";
			// 
			// localesListBoxControl
			// 
			this.localesListBoxControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.localesListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.localesListBoxControl.Items.AddRange(new object[] {
																	   "All locales",
																	   "[de-DE]",
																	   "[it]",
																	   "[es-SP]"});
			this.localesListBoxControl.LeftCoord = 0;
			this.localesListBoxControl.Location = new System.Drawing.Point(2, 20);
			this.localesListBoxControl.Name = "localesListBoxControl";
			this.localesListBoxControl.Size = new System.Drawing.Size(81, 144);
			this.localesListBoxControl.TabIndex = 0;
			this.localesListBoxControl.SelectedValueChanged += new System.EventHandler(this.localesListBoxControl_SelectedValueChanged);
			// 
			// ProjectInfoControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.qualityStatusChartControl);
			this.Controls.Add(this.translationStatusChartControl);
			this.Name = "ProjectInfoControl";
			this.Size = new System.Drawing.Size(920, 175);
			((System.ComponentModel.ISupportInitialize)(this.translationStatusImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityStatusImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.translationStatusChartControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityStatusChartControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.localesListBoxControl)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
