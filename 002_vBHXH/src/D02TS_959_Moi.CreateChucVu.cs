/*
 * Adds a job title to the form's cached lstChucVu list, storing it through _ns_chucvuService only
 * when no cached entry has the same trimmed name. It returns true when the title is newly stored
 * or already cached, and false for an empty name, a failed store or any exception.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net;
using Newtonsoft.Json;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Rendering.Export;
using RestSharp;
using sdenum;
using qualaza;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {

        private bool CreateChucVu(string tenCV)
        {
            try
            {
                IEnumerable<ns_chucvu> lstAll = _ns_chucvuService.GetAll();

                // Creating the list here keeps the Exists and Add calls below from failing on
                // null.
                if (lstChucVu == null) lstChucVu = new List<ns_chucvu>();
                ns_chucvu org = new ns_chucvu();
                // A name of only spaces passes this check and is compared and stored as an empty
                // string.
                if (!string.IsNullOrEmpty(tenCV))
                {
                    // Exact match on trimmed text: a new title equal to any existing title
                    // counts as already present, so it is not stored.
                    if (lstChucVu.Exists(x => x.Ten.Trim() == tenCV.Trim()) == false)
                    {
                        org.Ten = tenCV.Trim();
                        // The title joins the list only once Add_chucvu has stored it.
                        if (!_ns_chucvuService.Add_chucvu(org)) return false;
                        lstChucVu.Add(org);
                        return true;
                    }

                    // This is reached only after a match was found, so the list is non-empty and
                    // this returns true.
                    ns_chucvu lstOut = lstChucVu.FirstOrDefault();

                    if (lstOut != null)
                    {
                        return true;
                    }
                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, then reported to the caller as false.
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
        }
    }
}
