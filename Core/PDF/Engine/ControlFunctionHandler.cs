/*
 * Runs script functions for form-control events through a ScriptExecuter and stops an event type
 * from re-entering itself. Each injection type maps to its own bool field. A run sets that flag,
 * executes the script, then clears it, so a nested call for the same type is skipped while other
 * types may still nest. Script exceptions are caught and added to the shared error list instead of
 * propagating.
 */
using PDF.Parser.Interfaces;

using ScriptEngine;

using System;

namespace PDF.Engine
{
	public class ControlFunctionHandler
	{
		private bool isInAction;

		private bool isInAdd;

		private bool isInChange;

		private bool isInCheck;

		private bool isInCheck2;

		private bool isInDelete;

		private bool isInEdit;

		private bool isInEnter;

		private bool isInExtern;

		private bool isInInit;

		private bool isInLeave;

		private bool isInLoad;

		private bool isInResult;

		private bool isInUnCheck;

		private bool isInUnCheck2;

		private bool isInVisible;

		private bool isInSelect;

		private bool isUnknown;

		private readonly IParserControl parserControl;

		public ControlFunctionHandler(IParserControl parsercontrol)
		{
			this.parserControl = parsercontrol;
		}

		/// <summary>
		/// Returns a reference to the guard field, so callers set and clear the real field and not
		/// a copy. Types without a case all share isUnknown, so they block one another.
		/// </summary>
		private ref bool GetInjectionFlag(INJECTIONTYPE itype)
		{
			switch (itype)
			{
			case INJECTIONTYPE.ONLOAD:
				return ref this.isInLoad;
			case INJECTIONTYPE.ONLEAVE:
				return ref this.isInLeave;
			case INJECTIONTYPE.ONENTER:
				return ref this.isInEnter;
			case INJECTIONTYPE.ONCHANGE:
				return ref this.isInChange;
			case INJECTIONTYPE.ONADD:
				return ref this.isInAdd;
			case INJECTIONTYPE.ONEDIT:
				return ref this.isInEdit;
			case INJECTIONTYPE.ONDELETE:
				return ref this.isInDelete;
			case INJECTIONTYPE.ONACTION:
				return ref this.isInAction;
			case INJECTIONTYPE.ONINIT:
				return ref this.isInInit;
			case INJECTIONTYPE.ONRESULT:
				return ref this.isInResult;
			case INJECTIONTYPE.ONEXTERN:
				return ref this.isInExtern;
			case INJECTIONTYPE.ONVISIBLE:
				return ref this.isInVisible;
			case INJECTIONTYPE.ONCHECK:
				return ref this.isInCheck;
			case INJECTIONTYPE.ONUNCHECK:
				return ref this.isInUnCheck;
			case INJECTIONTYPE.ONCHECK2:
				return ref this.isInCheck2;
			case INJECTIONTYPE.ONUNCHECK2:
				return ref this.isInUnCheck2;
			case INJECTIONTYPE.ONSELECT:
				return ref this.isInSelect;
			default:
				return ref this.isUnknown;
			}
		}

		public void ExecuteScriptFunction(ScriptExecuter se, string function, INJECTIONTYPE itype)
		{
			ref bool flag = ref this.GetInjectionFlag(itype);
			// A call that arrives while this type is already running, such as a change script that
			// raises another change event, returns and does nothing.
			if (!flag)
			{
				flag = true;
				try
				{
					se.Execute(function, this.parserControl);
				}
				catch (Exception e)
				{
					BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(e, BraneRa.DalnoNor.MessageStatus.Fehler);
				}
				finally
				{
					// Cleared in finally so that a throwing script does not leave this type
					// blocked for good.
					flag = false;
				}
			}
		}

		/// <summary>
		/// Uses the same guard as above, but the script receives the event sender instead of the
		/// parser control.
		/// </summary>
		public void ExecuteScriptFunction(ScriptExecuter se, string function, object sender, INJECTIONTYPE itype)
		{
			ref bool flag = ref this.GetInjectionFlag(itype);
			if (!flag)
			{
				flag = true;
				try
				{
					se.Execute(function, sender);
				}
				catch (Exception e)
				{
					BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(e, BraneRa.DalnoNor.MessageStatus.Fehler);
				}
				finally
				{
					flag = false;
				}
			}
		}
	}
}
