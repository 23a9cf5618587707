/*
 * Keeps a snapshot of form control values so that they can be put back when the same form is
 * rebuilt for the same record. PreserveData must run first. It records the master record and form
 * name, detaches each control's events, and stores each control's value under the control's name.
 * LoadPreservedValue later restores a single control, but only when the form name matches and the
 * master record matches by reference or Id, and also by Objekt and ParteiId. Any record mismatch
 * drops the whole snapshot, so every later call does nothing until the next PreserveData.
 */
using BraneRa;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LorleVel;
using MeldaVex.DBConnection;

namespace PDF.Parser.Parser
{
    public class FormDataPreserver : IDataModul
    {
        /// <summary>
        /// Stays null until PreserveData runs; it is also set back to null when a record mismatch
        /// is detected.
        /// </summary>
        private Dictionary<string, object> preservedValues;
        private IBefundParams preservedMasterRec;
        
        private string? formularName;
        public void PreserveData(IBefundParams masterRec, List<IParserContainerControl> Tabs, string formName)
        {
            preservedValues = new Dictionary<string, object>();
            preservedMasterRec = masterRec;
            formularName = formName;
            // Clears the global result listener before the snapshot is taken.
            SingletonProvider<GlobalContentHolder>.Instance.ResultListener = null;

            if (Tabs == null)
            {

                return;
            }
            foreach (IParserContainerControl containerControl in Tabs)
            {
                foreach (IParserControl ctr in containerControl.GetAllControls())
                {
                    try
                    {
                        // Events are detached before the value is read.
                        ctr.DetachEvents();
                        // If several controls share a name, only the first one's value is kept.
                        if(!preservedValues.ContainsKey(ctr.Name))
                            preservedValues.Add(ctr.Name, ctr.Value);
                    }
                    catch (Exception ex)
                    {
                        // A failing control is logged and skipped, and the loop carries on with
                        // the rest.
                        ErrorList.Instance.Add(ex);
                    }
                }
            }
        }

        public void LoadPreservedValue(IBefundParams masterRec, IParserControl control, string formName)
        {
            if (formName != formularName)
                return;

            if (preservedValues == null)
                return;
            if (preservedMasterRec == null)
                return;
            // A null masterRec compares as a null Id, so it only passes this check when the
            // preserved Id is also null.
            if (masterRec != preservedMasterRec && masterRec?.Id != preservedMasterRec.Id)
            {
                preservedValues = null;
                return;
            }

            if(masterRec?.Objekt != preservedMasterRec.Objekt)
            {
                preservedValues = null;
                return;
            }
            if (masterRec?.ParteiId != preservedMasterRec.ParteiId)
            {
                preservedValues = null;
                return;
            }
            // Stored null values are never restored, which leaves the control's own value in
            // place.
            if (preservedValues.TryGetValue(control.Name, out var value) && value != null)
            {
                control.SetPreviousValue(value);
            }

        }

        
    }
}
