/*
 * Checks the web modules placed on one page before publishing. Each module row for the page is
 * first copied into the shared webModules list, and then every module gets a web-link check and
 * seven button checks. Each check logs exactly one message through QueueLogUpdate, built from
 * resource strings. A missing web link or a missing home, back, forward or refresh button adds one
 * to the returned error count.
 */
using System.Collections.Generic;
using System.Management;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Forms;
using System.Timers;
using System.IO.Compression;
using Microsoft.Win32;

namespace meltaRo
{
    public partial class frmPublish : System.Windows.Window
    {
        /// <summary>
        /// Returns the number of counted failures for page pageId; for example, two modules where
        /// one lacks a web link and the other lacks back and refresh buttons gives 3. webModules is
        /// cleared first, so afterwards it holds only this page's modules.
        /// </summary>
        private int ProcessWebModules(int pageId, string pageName)
        {
            int erreur = 0;
            string errstr = "";
            webModules.Clear();
            WebModuleStorage.WebModuleRecord record = new WebModuleStorage.WebModuleRecord();
            // The reader is opened for the page before the loop and closed right after it; each
            // row's values are copied into a new WebModuleData so they stay usable once the reader
            // is closed.
            record.OpenPageReader(pageId);
            while (record.ReadFromReader())
            {
                DataClass.WebModuleData module = new DataClass.WebModuleData();
                module.WebModuleID = record.WebModuleID;
                module.WebModuleName = record.WebModuleName;
                module.WebID = record.WebID;
                module.HomeButtonID = record.HomeButtonID;
                module.GoBackButtonID = record.GoBackButtonID;
                module.GoForwardButtonID = record.GoForwardButtonID;
                module.RefreshButtonID = record.RefreshButtonID;
                module.ScrollUpButtonID = record.ScrollUpButtonID;
                module.ScrollDownButtonID = record.ScrollDownButtonID;
                module.KeyboardButtonID = record.KeyboardButtonID;
                webModules.Add(module);
            }
            record.CloseReader();
            record = null;
            for (int i = 0; i < webModules.Count; i++)
            {
                // Built once per module from the page name and module name, then reused as the
                // start of every message for that module.
                string prefix = GetResourceString(69950) + pageName + GetResourceString(70016) + webModules[i].WebModuleName + GetResourceString(69956);

                // errstr is reset to the prefix before each check so one message never carries
                // text from the previous one.
                errstr = prefix;
                if (HasWebLink(webModules[i].WebID))
                {
                    errstr += GetResourceString(70662);
                }
                else
                {
                    errstr += GetResourceString(70688);
                    // A missing web link counts as a failure, as do the next four button checks.
                    erreur++;
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].HomeButtonID))
                {
                    errstr += GetResourceString(70708);
                }
                else
                {
                    errstr += GetResourceString(70734);
                    erreur++;
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].GoBackButtonID))
                {
                    errstr += GetResourceString(70754);
                }
                else
                {
                    errstr += GetResourceString(70780);
                    erreur++;
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].GoForwardButtonID))
                {
                    errstr += GetResourceString(70800);
                }
                else
                {
                    errstr += GetResourceString(70826);
                    erreur++;
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].RefreshButtonID))
                {
                    errstr += GetResourceString(70846);
                }
                else
                {
                    errstr += GetResourceString(70872);
                    erreur++;
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                // Scroll up, scroll down and keyboard buttons are only logged; a missing one does
                // not change erreur.
                if (HasButton(webModules[i].ScrollUpButtonID))
                {
                    errstr += GetResourceString(70892);
                }
                else
                {
                    errstr += GetResourceString(70918);
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].ScrollDownButtonID))
                {
                    errstr += GetResourceString(70938);
                }
                else
                {
                    errstr += GetResourceString(70964);
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].KeyboardButtonID))
                {
                    errstr += GetResourceString(70984);
                }
                else
                {
                    errstr += GetResourceString(71010);
                }
                QueueLogUpdate(errstr);
            }
            // Zero means the page has no modules or every module passed the counted checks.
            return erreur;
        }
    }
}
