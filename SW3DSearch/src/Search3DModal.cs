/*
 * Models a set of search settings as an object graph and builds the search precondition query from
 * the open dialog's state. SearchFilter owns a SearchContext, which holds UI options, advanced
 * type filters and defaults. The base precond getter reads OpenDialogInstance each time it is
 * read, picks one query from the dialog's mode and filter buttons, then may append a user clause.
 * Each SearchFilterX/SearchContextX pair fixes one constant precondition: the filter overrides
 * content with the matching context subclass, and that subclass overrides precond.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SW3DSearch
{
    class SearchFilter
    {
        public virtual string @event { get; set; }
        public virtual SearchContext content { get; set; } = new SearchContext();
        public virtual string version { get; set; } = "1.0";

        /// <summary>
        /// content is virtual, so in a subclass these writes go through the override. The derived
        /// backing field is initialised before this constructor runs, so multiSel and dblClk are
        /// set on the subclass's own context, e.g. a SearchContextPart.
        /// </summary>
        public SearchFilter()
        {
            content.multiSel = true;
            content.UXOptions.dblClk = true;
        }
    }

    class SearchContext
    {
        /// <summary>
        /// Recomputed on every read, with no caching, so each read calls into OpenDialog and Utils
        /// again. Every branch yields a non-empty string, so the " AND (...)" clauses appended at
        /// the end always follow a full query.
        /// </summary>
        public virtual string precond
        {
            get
            {
                OpenDialog openDialog = OpenDialogInstance.Get();

                string ret = string.Empty;
                if (openDialog.m_bIsLaunchingDlgForSpecificFileFormat)
                {
                    // Specific-format mode restricts results to documents with one of the dialog's
                    // extensions. For OpenDialogFileFormat "x;y;" the loop gives
                    // "[ds6w:type]:Document AND ([ds6w:docExtension]:x OR [ds6w:docExtension]:y OR
                    // ". The trailing four-character " OR " is then cut and ")" closes the group.
                    ret = @"[ds6w:type]:Document AND (";
                    string[] suggestedFormats = openDialog.OpenDialogFileFormat.Split(';');
                    foreach (string format in suggestedFormats)
                    {
                        // Skips the empty entry that a trailing ';' produces after Split.
                        if (!string.IsNullOrEmpty(format))
                            ret += @"[ds6w:docExtension]:" + format + @" OR ";
                    }

                    //排除 OR
                    ret = ret.Remove(ret.Length - 4);
                    ret += @")";
                }
                else if (!openDialog.FileOpenFromBrowse)
                {
                    // While the dialog is initialising, only the CAD master is filtered; otherwise
                    // the object type is also limited to VPMReference or Drawing.
                    if (openDialog.Initing)
                        ret = "(ds6w_58_cadmaster: SOLIDWORKS)";
                    else
                        ret = "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                          "(flattenedtaxonomies:types/VPMReference OR flattenedtaxonomies:types/Drawing)";
                }
                else
                {
                    // Branches are tested in order and the first match wins. All three filter
                    // buttons outrank part+assembly, which outranks a single part, assembly or
                    // drawing choice. For a single kind, either its button or its default-search
                    // flag is enough.
                    if (openDialog.canShowPartFilterBtn() && openDialog.canShowAssyFilterBtn() &&
                        openDialog.canShowDrawFilterBtn())
                    {
                        ret = "(ds6w_58_cadmaster: SOLIDWORKS AND " +
                              "(flattenedtaxonomies:types/VPMReference OR flattenedtaxonomies:types/Drawing))";

                        // The PCB-component term is OR-ed around the whole existing query, and the
                        // extra outer parentheses keep a later AND clause applying to both sides.
                        if (Utils.IsAddinLoaded("cwSWAddIn.dll"))
                            ret = "(" + ret + " OR flattenedtaxonomies:interfaces/plmpcbphysicalcomponent)";
                    }
                    else if (openDialog.canShowPartFilterBtn() && openDialog.canShowAssyFilterBtn())
                    {
                        // Part and assembly together do not filter on kind, so any VPMReference
                        // with the SOLIDWORKS master matches.
                        ret = "(ds6w_58_cadmaster: SOLIDWORKS) AND " +
                              "(flattenedtaxonomies:types/VPMReference)";
                    }
                    else if (openDialog.canShowPartFilterBtn() || openDialog.hasDefaultSearchForParts())
                    {
                        ret = "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                              "(flattenedtaxonomies:types/VPMReference) AND " +
                              "([ds6w:kind]:3DPart)";
                    }
                    else if (openDialog.canShowAssyFilterBtn() || openDialog.hasDefaultSearchForAssy())
                    {
                        ret = "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                              "(flattenedtaxonomies:types/VPMReference) AND " +
                              "([ds6w:kind]:XCADExtension AND NOT [ds6w:kind]:3DPart)";
                    }
                    else if (openDialog.canShowDrawFilterBtn() || openDialog.hasDefaultSearchForDrawing())
                    {
                        ret = "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                              "(flattenedtaxonomies:types/Drawing) AND " +
                              "([ds6w:kind]:DraftingRepresentation)";
                    }
                    else
                    {
                        // With no filter buttons and no default, ECAD masters are OR-ed in when
                        // the add-in is loaded; that OR has outer parentheses, so a user clause
                        // appended below applies to every term.
                        if (Utils.IsAddinLoaded("cwSWAddIn.dll"))
                        {
                            ret = "((ds6w_58_cadmaster: SOLIDWORKS) OR " +
                        "(ds6w_58_cadmaster: ALTIUM) OR (ds6w_58_cadmaster: CADENCEALLEGRO))";
                        }
                        else
                            ret = "(ds6w_58_cadmaster: SOLIDWORKS)";
                    }
                }

                // The user clause is added to whichever query was chosen above. For locked-by-me,
                // the clause is skipped when the full name is null or empty, so the query then
                // returns everything the precondition allows.
                if (openDialog.SWSearchType.Equals(Utils.SW3DSearchType.eLockedByMe))
                {
                    string userFullName = Utils.GetUserFullName();
                    if (!string.IsNullOrEmpty(userFullName))
                        ret += " AND ([ds6w:reservedBy]:\"" + userFullName + "\")";
                }
                else if (openDialog.SWSearchType.Equals(Utils.SW3DSearchType.eMyContent))
                {
                    // Unlike the locked-by-me case, this clause is appended with no empty check on
                    // the login name.
                    string userName =
                        Utils.GetSWDSInternalInfo(SWDSInternalLib.swLoginInformationOption_e.LoginUserName);
                    ret += " AND (owner:" + userName + " OR username:" + userName + ")";
                }

                return ret;
            }
        }

        public string tenant { get; set; }
        public SearchUXOptions UXOptions { get; set; } = new SearchUXOptions();
        public SearchAdvanced advanced_search { get; set; } = new SearchAdvanced();
        /// <summary>
        /// Along with show_precond false, the settings ask for the precondition to be applied by
        /// default without being displayed.
        /// </summary>
        public bool default_with_precond { get; set; } = true;
        public bool multiSel { get; set; } = false;
        public string mode { get; set; } = @"default";
        /// <summary>
        /// The same four type names appear with a "ds6wg:" prefix in SearchAdvanced.ds6w_type, so
        /// adding a type here likely means adding it there as well.
        /// </summary>
        public string[] recent_search { get; set; } = new string[] { "3DShape", "Drawing", "VPMReference", "XCADNonPSBaseRepReference" };
        public bool show_precond { get; set; } = false;
        public string[] source { get; set; } = new string[] { "3dspace" };
        public string widget_id { get; set; } = "solidworks";
        public string title { get; set; } = "SOLIDWORKS Content";
        /// <summary>
        /// Empty by default; no code in this class sets it.
        /// </summary>
        public string default_search_criteria { get; set; } = "";
    }

    class SearchUXOptions
    {
        public bool dnD { get; set; } = true;
        public SearchGlobalToolbarActions globalToolbarActions { get; set; } = new SearchGlobalToolbarActions();
        public bool lastIndexationTime { get; set; } = true;
        public bool localActions { get; set; } = false;
        public bool searchRecentContent { get; set; } = true;
        public bool dblClk { get; set; } = false;
    }

    class SearchAdvanced
    {
        /// <summary>
        /// Each entry wraps one type URI in its own object, giving a list of objects with a uri
        /// property rather than bare strings.
        /// </summary>
        public SearchUri[] ds6w_type { get; set; } = new SearchUri[]
        {
            new SearchUri {uri = "ds6wg:3DShape"},
            new SearchUri {uri = "ds6wg:Drawing"},
            new SearchUri {uri = "ds6wg:VPMReference"},
            new SearchUri {uri = "ds6wg:XCADNonPSBaseRepReference"}
        };
        public bool showSource { get; set; } = false;
    }

    class SearchUri
    {
        public string uri { get; set; }
    }

    class SearchGlobalToolbarActions
    {
        public bool export { get; set; } = false;
        public bool preview { get; set; } = false;
        public bool print { get; set; } = false;
        public bool saveAsFavorite { get; set; } = true;
    }

    // 3DPart
    class SearchFilterPart : SearchFilter
    {
        /// <summary>
        /// The override replaces the base context with one whose precond is fixed, so the
        /// dialog-driven logic and the user clauses of the base getter are never applied for this
        /// filter.
        /// </summary>
        public override SearchContext content { get; set; } = new SearchContextPart();
    }
    class SearchContextPart : SearchContext
    {
        public override string precond
        {
            get
            {
                // Same text as the base getter's part-only branch, so a change to one does not
                // reach the other.
                return "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                       "(flattenedtaxonomies:types/VPMReference) AND " +
                       "([ds6w:kind]:3DPart)";
            }
        }
    }

    // 3DAssembly
    class SearchFilterAssy : SearchFilter
    {
        public override SearchContext content { get; set; } = new SearchContextAssy();
    }
    class SearchContextAssy : SearchContext
    {
        public override string precond
        {
            get
            {
                // Assemblies are defined as XCADExtension kinds that are not 3DPart, so parts
                // share the XCADExtension kind.
                return "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                       "(flattenedtaxonomies:types/VPMReference) AND " +
                       "([ds6w:kind]:XCADExtension AND NOT [ds6w:kind]:3DPart)";
            }
        }
    }

    // Drawing
    class SearchFilterDrawing : SearchFilter
    {
        public override SearchContext content { get; set; } = new SearchContextDrawing();
    }
    class SearchContextDrawing : SearchContext
    {
        public override string precond
        {
            get
            {
                return "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                       "(flattenedtaxonomies:types/Drawing) AND " +
                       "([ds6w:kind]:DraftingRepresentation)";
            }
        }
    }

    // Top-Level 3DAssembly
    class SearchFilterTopAssy : SearchFilter
    {
        public override SearchContext content { get; set; } = new SearchContextTopAssy();
    }
    class SearchContextTopAssy : SearchContext
    {
        public override string precond
        {
            get
            {
                // Top-level assemblies are selected by content structure Root, not by kind, so
                // sub-assemblies are excluded.
                return "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                       "(flattenedtaxonomies:types/VPMReference) AND " +
                       "(ds6w_58_contentstructure:Root)";
            }
        }
    }

    // 3 types
    class SearchFilterPartAssyDrawing : SearchFilter
    {
        public override SearchContext content { get; set; } = new SearchContextPartAssyDrawing();
    }
    class SearchContextPartAssyDrawing : SearchContext
    {
        public override string precond
        {
            get
            {
                // Both object types are allowed together with the kinds that cover parts,
                // assemblies and drawings.
                return "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                       "(flattenedtaxonomies:types/VPMReference OR flattenedtaxonomies:types/Drawing) AND " +
                       "([ds6w:kind]:XCADExtension OR [ds6w:kind]:DraftingRepresentation)";
            }
        }
    }
    // 2 types
    class SearchFilterPartAssy : SearchFilter
    {
        public override SearchContext content { get; set; } = new SearchContextPartAssy();
    }
    class SearchContextPartAssy : SearchContext
    {
        public override string precond
        {
            get
            {
                // Unlike the assembly-only filter, 3DPart is not excluded here, so XCADExtension
                // alone admits both parts and assemblies.
                return "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                       "(flattenedtaxonomies:types/VPMReference) AND " +
                       "([ds6w:kind]:XCADExtension)";
            }
        }
    }
    class SearchFilterAssyDrawing : SearchFilter
    {
        public override SearchContext content { get; set; } = new SearchContextAssyDrawing();
    }
    class SearchContextAssyDrawing : SearchContext
    {
        public override string precond
        {
            get
            {
                // The kind clause mixes OR with AND NOT and has no inner parentheses, so how it
                // groups depends on the search engine's operator precedence.
                return "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                       "(flattenedtaxonomies:types/VPMReference OR flattenedtaxonomies:types/Drawing) AND " +
                       "([ds6w:kind]:DraftingRepresentation OR [ds6w:kind]:XCADExtension AND NOT [ds6w:kind]:3DPart)";
            }
        }
    }
    class SearchFilterPartDrawing : SearchFilter
    {
        public override SearchContext content { get; set; } = new SearchContextPartDrawing();
    }
    class SearchContextPartDrawing : SearchContext
    {
        public override string precond
        {
            get
            {
                // Parts and drawings are matched by kind, and assemblies are left out because
                // their kind, XCADExtension without 3DPart, is not listed.
                return "(ds6w_58_cadmaster:SOLIDWORKS) AND " +
                       "(flattenedtaxonomies:types/VPMReference OR flattenedtaxonomies:types/Drawing) AND " +
                       "([ds6w:kind]:3DPart OR [ds6w:kind]:DraftingRepresentation)";
            }
        }
    }
}
