/*
 * Combo-box field whose list is bound to a record list rather than filled by hand. Assigning Items
 * wraps the list in an EditList, subscribes to its changes and binds the box through DataSource;
 * each later change is raised again as OnDataChange and triggers a rebind. The constructor still
 * adds the field's key and value pairs straight into the box's own items. Value reads as in
 * UniBaseComboBox, but a null or unmatched value on a list-only box leaves the current selection
 * as it is, and nothing is held back for later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using LorleVel;
using System.Linq;
using PDF.Parser;
using MeldaVex.DBConnection;

namespace PDF.View.ParserControls
{
	public class UniEditComboBox : UniBaseControl, IParserComboBoxControl
	{
		public override FieldType FieldType { get { return FieldType.COMBOBOX; } }
		public bool Editable { get; set; }

		public IRec SelectedRecord { get { return (SelectedItem as LorleVel.DataItem)?.Rec; } }

		/// <summary>
		/// Wraps the current data source and is replaced on each Items assignment; Items returns
		/// its Source, so it reads null until a list is assigned.
		/// </summary>
		EditList items;

		readonly ComboBox comboBox;

		public event DataChangeEventHandler OnDataChange;
		public override object Value
		{

			get
			{
				if (Editable)
				{
					try
					{
						return ((DataItem)comboBox.SelectedItem)?.Data?.ToString() ?? comboBox?.Text;
					}
					catch (Exception)
					{
						return comboBox?.Text;
					}
				}
				return ((DataItem)comboBox.SelectedItem)?.Data?.ToString();
			}
			set
			{
				// Null is ignored and keeps the current selection and text.
				if (value == null)
				{
					return;
				}
				bool found = false;
				// Selects the first item whose Text or Data string equals the value, so value 5
				// matches an item with Data 5 or Text "5".
				for (int c = 0; c < comboBox.Items.Count; c++)
				{
					if (value.ToString().Equals(((DataItem)comboBox.Items[c]).Text) || value.ToString().Equals(((DataItem)comboBox.Items[c]).Data?.ToString()))
					{
						comboBox.SelectedIndex = c;
						found = true;
						break;
					}
				}
				// An unmatched value is shown as text only on editable boxes; a list-only box
				// keeps its selection.
				if (!found && Editable)
				{
					comboBox.SelectedItem = null;
					comboBox.Text = value.ToString();
				}
			}
		}

		public override string VisibleText { get { return comboBox?.Text; } }
		public IList Items
		{
			get
			{
				return items?.Source;
			}
			// Anything that is not an IRecordList reaches SetDataSource as null.
			set
			{
				SetDataSource(value as IRecordList);
			}
		}

		public int SelectedIndex
		{
			get
			{
				return comboBox.SelectedIndex;
			}
			set
			{
				comboBox.SelectedIndex = value;
			}
		}

		public object SelectedItem
		{
			get
			{
				return comboBox.SelectedItem;
			}
		}

		/// <summary>
		/// Adds to the box's own item list, not to the bound record list.
		/// </summary>
		public void AddItem(DataItem item)
		{
			comboBox.Items.Add(item);
		}

		public void ClearItems()
		{
			Items.Clear();
		}
		#region implemented abstract members of UniControl

		public UniEditComboBox(ComboBoxFormField field, IFlowContainer container) : base(field, container, true)
		{
			Editable = field.Editable;
			comboBox = new ComboBox
			{
				AutoSize = false,
				Padding = new Padding(0),
				Margin = new Padding(0),
				Height = 0,
				Width = FieldWidth == 0 ? 256 : FieldWidth,
				Sorted = false,
				DropDownStyle = Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList
			};

			comboBox.MouseWheel += ComboboxMouseWheel;


			comboBox.TextChanged += SetMandatory;
			comboBox.SelectedIndexChanged += SetMandatory;
			comboBox.KeyDown += ComboBox_KeyDown;

			SetSpecialControl(comboBox);
			AdjustSubControl(comboBox, true);
			if (field.Values.Items.Any())
				foreach (PropertyItem item in field.Values.Items)
				{
					AddItem(new DataItem(item.Key, string.IsNullOrEmpty(item.Value) ? item.Key : item.Value, null));
				}
			ReadOnly = field.ReadOnly;
		}

		protected override void DoOnChange(ScriptEngine.ScriptExecuter se, string function)
		{
			if (!Editable)
				comboBox.SelectedIndexChanged += (c, e) => { ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE); };
			else
				comboBox.TextChanged += (c, e) => { ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE); };
		}

		void SetDataSource(MeldaVex.DBConnection.IRecordList dataSource)
		{
			items = new EditList(dataSource);
			items.OnDataChange += this.ItemsOnDataChange;
			DoOnRefresh();
		}
		void ItemsOnDataChange(object sender, DataChangeEventArgs e)
		{
			// Listeners hear of the change before the box is rebound.
			InvokeDataChange(e);
			DoOnRefresh();
		}

		void DoOnRefresh()
		{
			// Clearing first forces a fresh bind when the same list is set again; an empty list
			// leaves the box unbound.
			comboBox.DataSource = null;
			if (Items.Count > 0)
			{
				comboBox.DataSource = Items;
			}
		}



		void InvokeDataChange(DataChangeEventArgs e)
		{
			OnDataChange?.Invoke(this, e);
		}

		void ComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				comboBox.SelectedItem = null;
			}
		}


		/// <summary>
		/// The wheel is blocked while the list is closed so scrolling cannot change the value.
		/// </summary>
		void ComboboxMouseWheel(object sender, MouseEventArgs e)
		{
			if (!comboBox.DroppedDown)
				((HandledMouseEventArgs)e).Handled = true;
		}
		#endregion
	}
}
