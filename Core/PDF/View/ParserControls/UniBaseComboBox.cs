/*
 * Wraps a WinForms ComboBox as a parser form-field control. The constructor picks a free-text
 * drop-down or a list-only box from the field's Editable flag, builds a DataItem from each key and
 * value in the field (using the key when the value is empty), and wires mandatory checks,
 * Delete-to-clear and mouse-wheel blocking. Value reads the selected item's Data, falling back to
 * the typed text on editable boxes, and writes by matching the value against each item's Text or
 * Data. Script hooks attach when injected: ONACTION runs on each drop-down opening, and ONCHANGE
 * follows selection changes or, on editable boxes, text changes. tempValue holds an unmatched
 * value for a list-only box until Items is replaced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.Parser;
using LorleVel;
using PDF.View.Properties;

namespace PDF.View.ParserControls
{
	public class UniBaseComboBox : UniBaseControl, IParserComboBoxControl
	{
		public override FieldType FieldType { get { return FieldType.COMBOBOX; } }
		public bool Editable { get; set; }

		/// <summary>
		/// Null when nothing is selected or the selected item is not a DataItem.
		/// </summary>
		public IRec SelectedRecord { get { return (SelectedItem as LorleVel.DataItem)?.Rec; } }

		/// <summary>
		/// ONACTION is handled here and never reaches the base; every other injection type is
		/// passed on unchanged.
		/// </summary>
		public override void DoOn(INJECTIONTYPE itype, ScriptEngine.ScriptExecuter se, ScriptEngine.IScriptData data, string function)
		{
			if (itype == INJECTIONTYPE.ONACTION)
			{
				DoOnAction(se, data, function);
				return;
			}
			base.DoOn(itype, se, data, function);
		}

		public void AddItem(DataItem item)
		{
			Items.Add(item);
		}

		public void ClearItems()
		{
			Items.Clear();
		}

		/// <summary>
		/// Set only by the Value setter when a list-only box has no matching item. Every Value
		/// assignment clears it first, and the Items setter consumes and clears it.
		/// </summary>
		private string tempValue;

		/// <summary>
		/// Compares the string form of value with each item's Text and Data string and selects the
		/// first match, so value 5 matches an item whose Data is 5 or whose Text is "5". Each item
		/// is cast to DataItem, so the list may hold only DataItems.
		/// </summary>
		private bool SelectComboValue(object value)
		{
			for (int c = 0; c < Items.Count; c++)
			{
				if (value.ToString().Equals(((DataItem)Items[c]).Text) || value.ToString().Equals(((DataItem)Items[c]).Data?.ToString()))
				{
					SelectedIndex = c;
					return true;
				}
			}
			return false;

		}

		readonly ComboBox comboBox;

		public override object Value
		{

			get
			{
				// On an editable box the selected item's Data wins; with no selection or null Data
				// the typed text is returned, and the catch also falls back to the text if the
				// cast fails.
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
				// Cleared up front so a pending value from an earlier assignment is not applied
				// after this one.
				tempValue = null;
				if (value == null)
				{
					comboBox.Text = "";
					return;
				}
				// A fixed box cannot show text outside its list, so an unmatched value clears the
				// selection and is held in tempValue until Items is next assigned.
				if (!SelectComboValue(value))
				{
					if (Editable)
					{
						comboBox.SelectedItem = null;
						comboBox.Text = value.ToString();
					}
					else
					{
						comboBox.SelectedItem = null;
						tempValue = value.ToString();
					}
				}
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
		/// Replacing the list runs inside BeginUpdate/EndUpdate so the box redraws once; the
		/// finally ends the update even if a cast throws. A pending tempValue is then tried against
		/// the new items and dropped whether or not it matches.
		/// </summary>
		public IList Items
		{
			get { return comboBox.Items; }
			set
			{
				comboBox.BeginUpdate();
				try
				{
					comboBox.Items.Clear();
					foreach (object o in value)
						AddItem((LorleVel.DataItem)o);

					if (!string.IsNullOrEmpty(tempValue))
					{
						SelectComboValue(tempValue);
						tempValue = null;
					}
				}
				finally
				{
					comboBox.EndUpdate();
				}

			}
		}
		protected ComboBox ComboBox { get { return comboBox; } }

		public override string VisibleText { get { return comboBox?.Text; } }

		#region implemented abstract members of UniControl

		public UniBaseComboBox(ComboBoxFormField field, IFlowContainer container) : base(field, container, true)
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


			// Both events recheck the mandatory state, so typed text and picked items are both
			// covered.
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

		/// <summary>
		/// The script runs on every drop-down opening, not at once. This control is registered as
		/// the shared result listener first, so results the script delivers reach this box.
		/// </summary>
		void DoOnAction(ScriptEngine.ScriptExecuter se, ScriptEngine.IScriptData data, string function)
		{

			// Each call adds another handler, so injecting ONACTION twice runs the script twice
			// per opening. Errors go to the shared error list instead of escaping the UI event.
			ComboBox.DropDown += (c, e) =>
			{
				try
				{
					BraneRa.SingletonProvider<MeldaVex.DBConnection.GlobalContentHolder>.Instance.ResultListener = this;
					ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONACTION);
				}
				catch (Exception ex)
				{
					BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.ERROR);
				}
			};

		}

		/// <summary>
		/// A list-only box can change only by selection, and an editable one by typing, so each
		/// listens to the matching event.
		/// </summary>
		protected override void DoOnChange(ScriptEngine.ScriptExecuter se, string function)
		{
			if (!Editable)
				comboBox.SelectedIndexChanged += (c, e) => { ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE); };
			else
				comboBox.TextChanged += (c, e) => { ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE); };
		}

		void ComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				comboBox.SelectedItem = null;
			}
		}


		/// <summary>
		/// While the list is closed the wheel is marked handled, so scrolling over the box cannot
		/// change its value; with the list open the wheel works normally.
		/// </summary>
		void ComboboxMouseWheel(object sender, MouseEventArgs e)
		{
			if (!comboBox.DroppedDown)
				((HandledMouseEventArgs)e).Handled = true;
		}
		#endregion
	}
}
