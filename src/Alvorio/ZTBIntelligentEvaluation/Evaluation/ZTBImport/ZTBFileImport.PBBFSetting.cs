/*
 * Reads an XML settings file and stores its contents in the evaluation database as a three-level
 * tree. The root Document element's attributes become one PingBiao_Parameter header row. Each
 * top-level Parameter element becomes a PingBiao_PFD row, and each Parameter nested under it
 * becomes another PingBiao_PFD row linked by sParent_GUID. Each Accessories element under a nested
 * parameter becomes a PingBiao_EPL row linked by sPara_GUID. Every row is inserted through
 * InsertEntity as soon as it is built, so a parent row is always inserted before its children.
 */
using System;
using System.Xml;
using Alvorio.ZTBIntelligentEvaluation.Evaluation;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SQLite;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Newtonsoft.Json.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    /// <summary>
    /// 开评标自定义符合率转储文件
    /// </summary>
    public partial class ZTBFileImport
    {
        
        /// <summary>
        /// A missing optional attribute falls back to a default, but a non-numeric nOrder,
        /// sMethodType or nCode throws and stops the walk partway, after the earlier InsertEntity
        /// calls have already run.
        /// </summary>
        protected virtual void ImportPBBFSetting(string p_sTech_ZbFilePath)//时结技术分配置文件
        {
            XmlDocument xmld = new XmlDocument();
            xmld.Load(p_sTech_ZbFilePath);
            // This is a relative query from the document node, so it only matches a root element
            // named Document; any other root name leaves xndocument null, and the attribute reads
            // below then throw.
            XmlNode xndocument = xmld.SelectSingleNode("Document");

            PingBiao_Parameter EPL = new PingBiao_Parameter();
            EPL.sPara_Name = xndocument.Attributes["sProjectName"] == null ? "" : xndocument.Attributes["sProjectName"].Value.ToString();
            // The header row's GUID is not used as a parent for the parameter rows, because
            // top-level rows get an empty sParent_GUID.
            EPL.sID = Guid.NewGuid().ToString();
            EPL.sPara_GUID = EPL.sID;
            EPL.sPara_Order = xndocument.Attributes["nOrder"] == null ? 0 : int.Parse(xndocument.Attributes["nOrder"].Value);
            EPL.sDWName = "";
            EPL.sPara_05 = xndocument.Attributes["sOrgName"] == null ? "" : xndocument.Attributes["sOrgName"].Value.ToString();
            EPL.sPara_06 = xndocument.Attributes["sOperator"] == null ? "" : xndocument.Attributes["sOperator"].Value.ToString();
            // The check mode stored here is compared with CHECKMODE_FIXEDRULE for every parameter
            // at both levels.
            EPL.sPara_07 = xndocument.Attributes["sCheckMode"] == null ? "" : xndocument.Attributes["sCheckMode"].Value.ToString();
            EPL.sPara_08 = xndocument.Attributes["sSeparate"] == null ? "" : xndocument.Attributes["sSeparate"].Value.ToString();
            InsertEntity(EPL, GetDataBase(ziEvalHelper));

            // This absolute path matches only the direct Parameter children of the root; the
            // nested level is read separately per node.
            XmlNodeList xnl = xmld.SelectNodes("/Document/Parameter");//一级类型

            foreach (XmlNode xn in xnl)
            {
                PingBiao_PFD p_EPL = new PingBiao_PFD();
                p_EPL.sID = Guid.NewGuid().ToString();
                p_EPL.sPara_GUID = p_EPL.sID;
                p_EPL.iPara_Order = xn.Attributes["nOrder"] == null ? 0 : int.Parse(xn.Attributes["nOrder"].Value);
                p_EPL.sPara_Name = xn.Attributes["sName"] == null ? "" : xn.Attributes["sName"].Value.ToString();

                // The limits stay as unvalidated strings, defaulting to "0" and "100" when the
                // attribute is absent.
                p_EPL.sPara_Min = xn.Attributes["sSaveLimit"] == null ? "0" : xn.Attributes["sSaveLimit"].Value.ToString();
                p_EPL.sPara_Max = xn.Attributes["sSaveLimitMax"] == null ? "100" : xn.Attributes["sSaveLimitMax"].Value.ToString();

                p_EPL.sParent_GUID = "";
                // Status 1 marks first-level rows and status 2 marks nested rows.
                p_EPL.sPara_Status = 1;

                // In fixed-rule mode with sMethodType present, iIsAuto is derived from it ("2"
                // gives "1"; "1" or "3" give "2"), and the method type and GUID are filled in.
                // Otherwise iIsAuto is copied from nIsAuto or left null, and the method fields are
                // left unset.
                if (EPL.sPara_07 == ZTBConstant.CHECKMODE_FIXEDRULE && xn.Attributes["sMethodType"] != null)
                {
                    p_EPL.iIsAuto = xn.Attributes["sMethodType"].Value == "2" ? "1" : "2";
                    p_EPL.iMethod_Type = xn.Attributes["sMethodType"] == null ? 0 : int.Parse(xn.Attributes["sMethodType"].Value);
                    p_EPL.sMethod_GUID = xn.Attributes["sMethodGUID"] == null ? "" : xn.Attributes["sMethodGUID"].Value.ToString();
                }
                else
                {
                    p_EPL.iIsAuto = xn.Attributes["nIsAuto"] == null ? null : xn.Attributes["nIsAuto"].Value.ToString();
                }
                p_EPL.sPara_Id = xn.Attributes["sNoIndex"] == null ? null : xn.Attributes["sNoIndex"].Value.ToString();

                // The parent is inserted first so that its GUID can serve as sParent_GUID for the
                // children read next.
                InsertEntity(p_EPL, GetDataBase(ziEvalHelper));
                // This matches only direct children, so Parameter elements nested deeper than two
                // levels are ignored.
                XmlNodeList xalist = xn.SelectNodes("Parameter");
                foreach (XmlNode xmln in xalist)
                {

                    PingBiao_PFD _EPL = new PingBiao_PFD();
                    _EPL.sID = Guid.NewGuid().ToString();
                    _EPL.sPara_GUID = _EPL.sID;
                    _EPL.iPara_Order = xmln.Attributes["nOrder"] == null ? 0 : int.Parse(xmln.Attributes["nOrder"].Value);
                    _EPL.sPara_Name = xmln.Attributes["sName"] == null ? "" : xmln.Attributes["sName"].Value.ToString();

                    _EPL.sPara_Min = xmln.Attributes["sSaveLimit"] == null ? "0" : xmln.Attributes["sSaveLimit"].Value.ToString();
                    _EPL.sPara_Max = xmln.Attributes["sSaveLimitMax"] == null ? "100" : xmln.Attributes["sSaveLimitMax"].Value.ToString();

                    _EPL.sParent_GUID = p_EPL.sPara_GUID;
                    _EPL.sPara_Status = 2;

                    if (EPL.sPara_07 == ZTBConstant.CHECKMODE_FIXEDRULE && xmln.Attributes["sMethodType"] != null)
                    {
                        _EPL.iIsAuto = xmln.Attributes["sMethodType"].Value == "2" ? "1" : "2";
                        _EPL.iMethod_Type = xmln.Attributes["sMethodType"] == null ? 0 : int.Parse(xmln.Attributes["sMethodType"].Value);
                        _EPL.sMethod_GUID = xmln.Attributes["sMethodGUID"] == null ? "" : xmln.Attributes["sMethodGUID"].Value.ToString();
                    }
                    else
                    {
                        _EPL.iIsAuto = xmln.Attributes["nIsAuto"] == null ? null : xmln.Attributes["nIsAuto"].Value.ToString();
                    }
                    _EPL.sPara_Id = xmln.Attributes["sNoIndex"] == null ? null : xmln.Attributes["sNoIndex"].Value.ToString();
                    InsertEntity(_EPL, GetDataBase(ziEvalHelper));
                    // Accessories are read only under second-level parameters; any Accessories
                    // directly under a top-level Parameter are skipped.
                    XmlNodeList xalist2 = xmln.SelectNodes("Accessories");//评委条件 
                    // The counter restarts at 1 for each nested parameter, so order reflects
                    // document position (1, 2, 3…) regardless of nCode values.
                    int i = 1;
                    foreach (XmlNode xmln2 in xalist2)
                    {
                        PingBiao_EPL EPL2 = new PingBiao_EPL();
                        EPL2.sID = Guid.NewGuid().ToString();
                        // nCode is required: if it is absent the Value access throws, and if it is
                        // non-numeric int.Parse throws.
                        EPL2.iPara_IndexID = int.Parse(xmln2.Attributes["nCode"].Value);
                        EPL2.sPara_GUID = _EPL.sPara_GUID;
                        EPL2.iPara_Order = i;
                        EPL2.sPara_Value1 = Alvorio.ZTBIntelligentEvaluation.Common.CommonFunctions.GetAttributeName(xmln2, "sDescription", "");
                        InsertEntity(EPL2, GetDataBase(ziEvalHelper));
                        i++;
                    }
                }
            }
        }
    }
}
