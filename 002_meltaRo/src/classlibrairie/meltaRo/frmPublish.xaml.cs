using System.Collections.Generic;
using System.Management;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Forms;
using System.Timers;
using System.IO.Compression;
using Microsoft.Win32;

using meltaRo.Language;
using HASP;
namespace meltaRo
{
    public partial class frmPublish : System.Windows.Window
    {
        private List<DataClass.WebModuleData> webModules;

        private int ProcessWebModules(int numticket, string ssid)
        {
            int erreur = 0;
            string errstr = "";
            webModules.Clear();
            WebModuleStorage.WebModuleRecord record = new WebModuleStorage.WebModuleRecord();
            record.Load(numticket);
            while (record.Read())
            {
                DataClass.WebModuleData module = new DataClass.WebModuleData();
                module.id = record.id;
                module.title = record.title;
                module.webID = record.webID;
                module.scope = record.scope;
                module.flang = record.flang;
                module.tlang = record.tlang;
                module.logoimg = record.logoimg;
                module.fondimg = record.fondimg;
                module.fond160img = record.fond160img;
                module.idcppdb = record.idcppdb;
                webModules.Add(module);
            }
            record.Close();
            record = null;
            for (int i = 0; i < webModules.Count; i++)
            {
                string prefix = GetResourceString(69950) + ssid + GetResourceString(70016) + webModules[i].id + GetResourceString(69956);

                errstr = prefix;
                if (HasWebLink(webModules[i].webID))
                {
                    errstr += GetResourceString(70662);
                }
                else
                {
                    errstr += GetResourceString(70688);
                    erreur++;
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].scope))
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
                if (HasButton(webModules[i].flang))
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
                if (HasButton(webModules[i].tlang))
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
                if (HasButton(webModules[i].logoimg))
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
                if (HasButton(webModules[i].fondimg))
                {
                    errstr += GetResourceString(70892);
                }
                else
                {
                    errstr += GetResourceString(70918);
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].fond160img))
                {
                    errstr += GetResourceString(70938);
                }
                else
                {
                    errstr += GetResourceString(70964);
                }
                QueueLogUpdate(errstr);

                errstr = prefix;
                if (HasButton(webModules[i].idcppdb))
                {
                    errstr += GetResourceString(70984);
                }
                else
                {
                    errstr += GetResourceString(71010);
                }
                QueueLogUpdate(errstr);
            }
            return erreur;
        }
    }
}
