/*
 * Groups child parser controls under a header and lays them out as a flow. AddSubControl appends
 * each child to SubControls and inserts a break label after any child whose RowConfig is 0,
 * remembering which break belongs to which child so EnDisableFlowBreak can show or hide it later.
 * Field lists, removal and collapsing walk the children, recursing into nested containers where
 * needed. Mandatory state flows upward: a child reports through RefreshMandatory, the container
 * sets its own Mandatory, and ChangeMandatoryColor paints the label and reports to its own
 * listener. The header is a bold label with a collapse button, or in mini mode a plain label only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.Parser;
using PDF.View.Properties;

namespace PDF.View.ParserControls
{
	public class UniContainerControl : UniBaseControl, IParserContainerControl, IParserMandatoryCollection, IFlowContainer
	{
		private Button btnCollapse;

		bool collapse, mini;
		public override FieldType FieldType { get { return FieldType.PARENT; } }
		/// <summary>
		/// True when no direct child still requires a value, so an empty container counts as
		/// filled.
		/// </summary>
		public override bool HasValue { get { return !SubControls.Any(p => p.RequiresValue); } }
		public UniContainerControl(ContainerFormField field, IParserMandatoryCollection container) : base(field, container, true)
		{
			AutoSize = true;
			// Created before SetSpecialControl and the header, since later steps read SubControls.
			SubControls = new List<IParserControl>();
			SetSpecialControl(this);
			ReadOnly = field.ReadOnly;
			Mini = field.Mini;
		}

		public bool Mini
		{
			get
			{ return mini; }

			set { mini = value; }
		}
		public bool Collapse
		{
			get
			{ return collapse; }

			// ToggleCollapse may return early (before initialisation or in mini mode), but the
			// flag is still stored, so the button always flips from the last requested state.
			set
			{
				ToggleCollapse(value);
				collapse = value;
			}
		}


		public override string VisibleText { get { return Label?.Text; } }
		#region Implementation of IParserContainerControl

		/// <summary>
		/// Depth-first: each child is followed by all of its descendants.
		/// </summary>
		public List<IParserField> GetAllFields()
		{
			return GetAllControls().Cast<IParserField>().ToList();
		}

		public List<IParserField> GetNextLevelFields()
		{
			// A copy, so callers can change the list without altering SubControls.
			return new List<IParserField>(SubControls);
		}
		public List<IParserControl> SubControls { get; set; }

		/// <summary>
		/// For children A (a container holding B and C) and D, the result is A, B, C, D.
		/// </summary>
		public List<IParserControl> GetAllControls()
		{
			List<IParserControl> retVal = new List<IParserControl>();
			foreach (IParserControl control in SubControls)
			{
				retVal.Add(control);
				if (control is IParserContainerControl)
				{
					retVal.AddRange(((IParserContainerControl)control).GetAllControls());
				}
			}
			return retVal;
		}

		public List<IParserControl> GetAllTemplateFieldCompatibles()
		{
			return GetAllControls();
		}

		#endregion

		#region implemented abstract members of UniControl

		protected override void StartingSize()
		{
			Padding = new Padding(0, 0, 0, 5);
			Margin = new Padding(0);
		}

		void ToggleCollapse(bool doCollapse)
		{
			try
			{
				// Mini containers get no collapse button, so the image swap below only runs for
				// full headers; ToggleCollapse also skips its work while Initialized is false.
				if (!Initialized || ((ContainerFormField)VorlageField).Mini)
					return;

				// Layout is suspended so all children collapse with a single relayout.
				SuspendLayout();
				btnCollapse.Image = doCollapse ? Resources.Plus : Resources.Minus;
				foreach (IParserControl control in SubControls)
				{
					if (control != null)
						control.Collapsed = doCollapse;
				}
				ResumeLayout();
			}
			catch (Exception ex)
			{
				BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.ERROR);
			}
		}

		/// <summary>
		/// Whether the next child starts below the previous one. It starts true and is set by each
		/// added child: RowConfig 0 puts a break after it and the next child below, while any other
		/// value keeps the next child beside it.
		/// </summary>
		bool nextBelow = true;
		/// <summary>
		/// newControl must implement both IParserControl and IParserField, since it is cast to
		/// each.
		/// </summary>
		public void AddSubControl(Control newControl)
		{
			SuspendLayout();
			SubControls.Add((IParserControl)newControl);
			AdjustSubControl(newControl, nextBelow);
			if (((IParserField)newControl).RowConfig == 0)
			{
				MakeBreak((IParserControl)newControl);
				nextBelow = true;
			}
			else
			{
				nextBelow = false;
			}
			ResumeLayout();
		}

		/// <summary>
		/// Maps a child to the break label placed after it. Dictionary.Add throws if the same child
		/// is connected twice.
		/// </summary>
		readonly Dictionary<IParserControl, Label> flowbreakerDictionary = new Dictionary<IParserControl, Label>();

		protected override Label MakeBreak(IParserControl connect = null)
		{
			Label retVal = base.MakeBreak();
			if (connect != null)
			{
				flowbreakerDictionary.Add(connect, retVal);
			}
			return retVal;
		}
		/// <summary>
		/// Children without a break label are ignored.
		/// </summary>
		public void EnDisableFlowBreak(IParserControl ctrl, bool visible)
		{
			Label flowbreaker;
			flowbreakerDictionary.TryGetValue(ctrl, out flowbreaker);
			if (flowbreaker != null)
			{
				SetFlowBreak(flowbreaker, visible);
			}
		}
		public bool FormVisible()
		{

			return FlowContainer.FormVisible();
		}
		/// <summary>
		/// The below flag is not used here; placement follows the order controls are added to
		/// Controls.
		/// </summary>
		protected override void AdjustSubControl(Control ctrl, bool below)
		{
			ctrl.Parent = this;
			Controls.Add(ctrl);
		}

		/// <summary>
		/// Names are compared ignoring case and outer whitespace. The loop runs backwards so a
		/// removal does not shift unvisited entries. A matching container is removed along with its
		/// children, while non-matching containers are searched recursively.
		/// </summary>
		public void RemoveField(string fieldname)
		{
			for (int c = SubControls.Count - 1; c >= 0; c--)
			{
				var ctrl = SubControls[c];
				if (ctrl.FieldName.ToUpper().Trim().Equals(fieldname.ToUpper().Trim()))
				{
					SubControls.Remove(ctrl);
				}
				else
				{
					(ctrl as IParserContainerControl)?.RemoveField(fieldname);
				}
			}
		}
		protected override void ChangeMandatoryColor()
		{
			// Salmon marks a mandatory group; the state is then passed up so enclosing containers
			// update too.
			Label.BackColor = Mandatory ? Color.Salmon : DefaultBackColor;
			MandatoryListener?.RefreshMandatory(Mandatory);
		}

		#endregion

		#region Implementation of IParserMandatoryCollection

		public void RefreshMandatory(bool childIsMandatory)
		{
			// For example, a child reporting false still leaves the container mandatory while
			// another direct child requires a value.
			Mandatory = childIsMandatory || !HasValue;
		}

		#endregion

		protected override System.Windows.Forms.Control GetHeader(FormField formfield, bool labelWanted)
		{
			// Mini mode returns only a plain label; otherwise the bold label is added here and the
			// collapse button is returned as the header.
			if (((ContainerFormField)VorlageField).Mini)
			return GetMiniHeader(formfield);
			Label = new Label
			{
				Text = formfield.Label,
				AutoSize = false,
				Width = TextRenderer.MeasureText(formfield.Label, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold)).Width,
				Height = 18,
				Dock = DockStyle.None,
				BorderStyle = BorderStyle.None,
				Margin = new Padding(0),
				Padding = new Padding(0),
				Font = new Font(DefaultFont, FontStyle.Bold)
			};


			AdjustSubControl(Label, false);

			btnCollapse = new Button
			{
				Image = Resources.Plus,
				Width = 24,
				Height = 24,
				Dock = DockStyle.None,
				Margin = new Padding(0),
				Padding = new Padding(0)
			};

			btnCollapse.Click += (c, e) =>
			{
				// Going through the Collapse setter also runs ToggleCollapse.
				Collapse = !collapse;
			};

			BorderStyle = ((ContainerFormField)VorlageField).HasFrame ? BorderStyle.FixedSingle : BorderStyle.None;

			return btnCollapse;
		}

		/// <summary>
		/// Unlike the full header, the label is not added here and is returned for the caller to
		/// place.
		/// </summary>
		Control GetMiniHeader(FormField formfield)
		{
			Label = new Label
			{
				Text = formfield.Label,
				AutoSize = false,
				Width = TextRenderer.MeasureText(formfield.Label, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width,
				Height = 18,
				Dock = DockStyle.None,
				BorderStyle = BorderStyle.None,
				Margin = new Padding(0),
				Padding = new Padding(0),
				Font = new Font(DefaultFont, FontStyle.Regular)
			};


			return Label;
		}

		public override void Init()
		{
			base.Init();
			// Applies the field's starting collapse state once base initialisation has run.
			Collapse = ((ContainerFormField)VorlageField).Collapsed;
		}
	}
}
