using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	/// <summary>
	/// Map window of the screens: shows a set of markers (places, items, entries of an event,
	/// rows of a map report) or one marker whose position the user may set and return.
	/// There is no map control here that draws tiles, so the markers are listed with their
	/// positions; the map type (provider) and zoom are kept and handed back as chosen.
	/// </summary>
	public class GMapViewForm : Form
	{
		private readonly ComboBox mapTypeCombo;
		private readonly NumericUpDown zoomEdit;
		private readonly ListView markerList;
		private readonly TextBox latEdit;
		private readonly TextBox lngEdit;
		private readonly Label titleLabel;
		private readonly Panel positionPanel;
		private readonly Button okButton;
		private readonly Button cancelButton;

		private readonly List<Marker> markers = new List<Marker>();
		private bool useRoute;
		private bool includeAll;
		private int mapType = -1;
		private double[] position;

		private class Marker
		{
			public double Lat;
			public double Lng;
			public string Label;
			public MarkerType Type;
		}

		public GMapViewForm()
		{
			this.mapTypeCombo = new ComboBox();
			this.zoomEdit = new NumericUpDown();
			this.markerList = new ListView();
			this.latEdit = new TextBox();
			this.lngEdit = new TextBox();
			this.titleLabel = new Label();
			this.positionPanel = new Panel();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();

			FlowLayoutPanel top = new FlowLayoutPanel();
			top.Dock = DockStyle.Top;
			top.Height = 30;
			this.mapTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mapTypeCombo.Width = 220;
			this.mapTypeCombo.DisplayMember = "Value";
			this.mapTypeCombo.ValueMember = "Key";
			this.zoomEdit.Minimum = 1;
			this.zoomEdit.Maximum = 22;
			this.zoomEdit.Value = 1;
			this.zoomEdit.Width = 50;
			this.titleLabel.AutoSize = true;
			this.titleLabel.Padding = new Padding(6, 6, 0, 0);
			top.Controls.AddRange(new Control[] { this.mapTypeCombo, this.zoomEdit, this.titleLabel });

			this.markerList.Dock = DockStyle.Fill;
			this.markerList.View = View.Details;
			this.markerList.FullRowSelect = true;
			this.markerList.HideSelection = false;
			this.markerList.Columns.Add("Lat", 100);
			this.markerList.Columns.Add("Lng", 100);
			this.markerList.Columns.Add("Label", 300);
			this.markerList.Columns.Add("Marker", 100);
			this.markerList.SelectedIndexChanged += delegate { OnMarkerSelected(); };

			this.positionPanel.Dock = DockStyle.Bottom;
			this.positionPanel.Height = 32;
			this.latEdit.SetBounds(6, 5, 110, 20);
			this.lngEdit.SetBounds(122, 5, 110, 20);
			this.okButton.SetBounds(250, 4, 75, 23);
			this.okButton.Text = "OK";
			this.okButton.Click += delegate { AcceptPosition(); };
			this.cancelButton.SetBounds(330, 4, 75, 23);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.positionPanel.Controls.AddRange(new Control[] { this.latEdit, this.lngEdit, this.okButton, this.cancelButton });

			this.Controls.Add(this.markerList);
			this.Controls.Add(this.positionPanel);
			this.Controls.Add(top);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(640, 420);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "GMapViewForm";
			this.ResumeLayout(false);
		}

		#region Map type and zoom

		/// <summary>List every provider, not only the active ones (the map provider screen's preview).</summary>
		public bool IncludeAllProviders
		{
			get { return this.includeAll; }
			set { this.includeAll = value; }
		}

		/// <summary>The map type chosen: the provider's database id; -1 when none.</summary>
		public int CurrentMapType
		{
			get
			{
				object value = this.mapTypeCombo.SelectedValue;
				return value is int ? (int)value : this.mapType;
			}
			set
			{
				this.mapType = value;
				SelectMapType();
			}
		}

		/// <summary>The zoom level chosen.</summary>
		public int CurrentMapZoom
		{
			get { return Convert.ToInt32(this.zoomEdit.Value); }
			set { this.zoomEdit.Value = Math.Max(this.zoomEdit.Minimum, Math.Min(this.zoomEdit.Maximum, value)); }
		}

		/// <summary>Fills the map types from the providers (MapProviderTable of the code data).</summary>
		public void LoadProviders()
		{
			MapProviderTable table = StaticDataSet.Code == null ? null : StaticDataSet.Code.MapProviderTable;
			List<KeyValuePair<int, string>> providers = table == null
				? new List<KeyValuePair<int, string>>()
				: (this.includeAll ? GMapProviderTypes.GetAllProviders(table) : GMapProviderTypes.GetActiveProviders(table));
			this.mapTypeCombo.DataSource = providers.Count == 0 ? null : providers;
			SelectMapType();
		}

		private void SelectMapType()
		{
			if (this.mapTypeCombo.DataSource == null) return;
			try
			{
				this.mapTypeCombo.SelectedValue = this.mapType;
			}
			catch (ArgumentException)
			{
			}
		}

		#endregion

		#region Markers

		/// <summary>Markers from the rows of the table that have a position.</summary>
		public void SetMarkers(DataTable table, MarkerType[] markerTypes)
		{
			SetMarkers(table, null, this.mapType, markerTypes, double.NaN, double.NaN, CurrentMapZoom);
		}

		/// <summary>Markers from the rows of the table that have a position, under a title.</summary>
		public void SetMarkers(DataTable table, string title)
		{
			SetMarkers(table, title, this.mapType, null, double.NaN, double.NaN, CurrentMapZoom);
		}

		/// <summary>
		/// Markers from the rows of the table that have a position (latitude and longitude columns
		/// in decimal degrees); the first marker type is for places, the second for items (rows
		/// with an item id). The map opens on the centre with the zoom.
		/// </summary>
		public void SetMarkers(DataTable table, string title, int mapType, MarkerType[] markerTypes,
			double centerLat, double centerLng, int zoom)
		{
			this.markers.Clear();
			this.position = null;
			this.positionPanel.Visible = false;
			this.mapType = mapType;
			this.titleLabel.Text = title ?? string.Empty;
			if (!string.IsNullOrEmpty(title)) this.Text = title;
			CurrentMapZoom = zoom;

			if (table != null)
			{
				DataColumn lat = FindColumn(table, "CoordLatDD", "Latitude", "Lat");
				DataColumn lng = FindColumn(table, "CoordLongDD", "Longitude", "Long", "Lng", "Lon");
				DataColumn label = FindColumn(table, "PinLabel", "Label", "NameFull", "Name", "AccNoFull", "PlaceCode");
				DataColumn item = FindColumn(table, "ItemID");
				if (lat != null && lng != null)
				{
					foreach (DataRow row in table.Rows)
					{
						if (row.RowState == DataRowState.Deleted) continue;
						double la, lo;
						if (!ToDouble(row[lat], out la) || !ToDouble(row[lng], out lo)) continue;
						MarkerType type = MarkerType.DotRed;
						if (markerTypes != null && markerTypes.Length > 0)
						{
							bool isItem = item != null && Field.HasValue(row[item]);
							type = markerTypes[isItem && markerTypes.Length > 1 ? 1 : 0];
						}
						this.markers.Add(new Marker { Lat = la, Lng = lo, Label = label == null ? string.Empty : Field.ToString(row[label]), Type = type });
					}
				}
			}
			if (!double.IsNaN(centerLat) && !double.IsNaN(centerLng) && this.markers.Count == 0)
				this.markers.Add(new Marker { Lat = centerLat, Lng = centerLng, Label = this.titleLabel.Text, Type = MarkerType.CrossRed });
			FillList();
		}

		/// <summary>One marker, whose position the user may change in ShowAsPopup(owner, true).</summary>
		public void SetSingleMarker(double lat, double lng, string label, string title, bool emptyPosition)
		{
			SetSingleMarker(lat, lng, label, title, this.mapType, MarkerType.PinRed, lat, lng, CurrentMapZoom, emptyPosition);
		}

		/// <summary>
		/// One marker, whose position the user may change in ShowAsPopup(owner, true); with
		/// emptyPosition the marker has no position yet and the position fields start empty.
		/// </summary>
		public void SetSingleMarker(double lat, double lng, string label, string title, int mapType, MarkerType markerType,
			double centerLat, double centerLng, int zoom, bool emptyPosition)
		{
			this.markers.Clear();
			this.position = null;
			this.mapType = mapType;
			this.titleLabel.Text = title ?? string.Empty;
			CurrentMapZoom = zoom;
			this.markers.Add(new Marker { Lat = lat, Lng = lng, Label = label ?? string.Empty, Type = markerType });
			this.latEdit.Text = emptyPosition ? string.Empty : lat.ToString(CultureInfo.InvariantCulture);
			this.lngEdit.Text = emptyPosition ? string.Empty : lng.ToString(CultureInfo.InvariantCulture);
			this.positionPanel.Visible = true;
			FillList();
		}

		/// <summary>Joins the markers in their order to a route.</summary>
		public void SetRoute(bool route)
		{
			this.useRoute = route;
			FillList();
		}

		/// <summary>Fits the view to the markers: the zoom that shows all of them.</summary>
		public void Zoom()
		{
			if (this.markers.Count < 2) return;
			double minLat = double.MaxValue, maxLat = double.MinValue, minLng = double.MaxValue, maxLng = double.MinValue;
			foreach (Marker m in this.markers)
			{
				minLat = Math.Min(minLat, m.Lat); maxLat = Math.Max(maxLat, m.Lat);
				minLng = Math.Min(minLng, m.Lng); maxLng = Math.Max(maxLng, m.Lng);
			}
			double span = Math.Max(maxLat - minLat, maxLng - minLng);
			int zoom = span <= 0 ? 18 : (int)Math.Floor(Math.Log(360.0 / span, 2));
			CurrentMapZoom = zoom;
		}

		#endregion

		/// <summary>
		/// Shows the map as a dialog. With edit the user sets the marker's position: the result is
		/// { latitude, longitude } when confirmed, else null. Without edit the result is null.
		/// </summary>
		public double[] ShowAsPopup(IWin32Window owner, bool edit)
		{
			if (this.mapTypeCombo.DataSource == null) LoadProviders();
			this.positionPanel.Visible = edit;
			this.position = null;
			this.ShowDialog(owner);
			return edit ? this.position : null;
		}

		private void AcceptPosition()
		{
			double lat, lng;
			if (!ToDouble(this.latEdit.Text, out lat) || !ToDouble(this.lngEdit.Text, out lng)
				|| Math.Abs(lat) > 90 || Math.Abs(lng) > 180)
			{
				this.latEdit.Focus();
				return;
			}
			this.position = new double[] { lat, lng };
			this.DialogResult = DialogResult.OK;
		}

		private void OnMarkerSelected()
		{
			if (!this.positionPanel.Visible || this.markerList.SelectedItems.Count == 0) return;
			Marker m = (Marker)this.markerList.SelectedItems[0].Tag;
			this.latEdit.Text = m.Lat.ToString(CultureInfo.InvariantCulture);
			this.lngEdit.Text = m.Lng.ToString(CultureInfo.InvariantCulture);
		}

		private void FillList()
		{
			this.markerList.BeginUpdate();
			this.markerList.Items.Clear();
			int n = 0;
			foreach (Marker m in this.markers)
			{
				n++;
				ListViewItem item = new ListViewItem(m.Lat.ToString("0.000000", CultureInfo.InvariantCulture));
				item.SubItems.Add(m.Lng.ToString("0.000000", CultureInfo.InvariantCulture));
				item.SubItems.Add(this.useRoute ? n.ToString() + ". " + m.Label : m.Label);
				item.SubItems.Add(m.Type.ToString());
				item.Tag = m;
				this.markerList.Items.Add(item);
			}
			this.markerList.EndUpdate();
		}

		private static DataColumn FindColumn(DataTable table, params string[] names)
		{
			foreach (string name in names)
			{
				foreach (DataColumn column in table.Columns)
				{
					if (column.ColumnName.EndsWith(name, StringComparison.OrdinalIgnoreCase))
						return column;
				}
			}
			return null;
		}

		private static bool ToDouble(object value, out double result)
		{
			result = 0;
			if (!Field.HasValue(value)) return false;
			if (value is string)
				return double.TryParse(((string)value).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
			try
			{
				result = Convert.ToDouble(value, CultureInfo.InvariantCulture);
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
			catch (InvalidCastException)
			{
				return false;
			}
		}
	}
}
