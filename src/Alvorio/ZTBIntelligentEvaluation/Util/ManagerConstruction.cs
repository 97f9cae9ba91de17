/*
 * Looks up a project manager's projects under construction from a remote HTTP service and turns
 * the JSON reply into entity lists or a count. Both public lookups go through RequestPMProject,
 * which posts the company and manager names as one form field holding JSON. The list lookup keeps
 * only projects whose period has not yet ended. The parameterless overload first reads the company
 * and manager names from a tender.xml file, built from cached startup, user and section
 * identifiers, and then numbers the results.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using System;
using System.Collections.Generic;
using System.Xml;
using Newtonsoft.Json;

namespace Alvorio.ZTBIntelligentEvaluation.Util
{
  public  class ManagerConstruction
    {
        ZTBIntelEvalHelper ztbHelper;

        public ManagerConstruction(ZTBIntelEvalHelper helper)
        {
            this.ztbHelper = helper;

        }

        /// <summary>
        /// 获取在建项目信息
        /// </summary>
        public List<PMProjectEntity> GetPMProjectsInfo(string CompanyName, string PMName)
        {

            dynamic objDy = RequestPMProject(CompanyName, PMName);
            List<PMProjectEntity> list = new List<PMProjectEntity>();
            // The reply must hold a "data" array. Each field is converted from the dynamic JSON
            // token to the declared type on assignment.
            foreach (var item in objDy["data"])
            {
                DateTime dtPubDate = item["PubDate"];
                int useDays = item["UseDays"];
                // Both sides are cut to whole days, so a project ending today is still kept. For
                // example, published 10 days ago with UseDays 15, it ends 5 days from now and is
                // kept. With UseDays 9, it ended yesterday and is dropped.
                if (Convert.ToDateTime(dtPubDate.AddDays(useDays).ToString("yyyy-MM-dd")) >= Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")))
                {
                    PMProjectEntity entity = new PMProjectEntity();
                    entity.ProjectName = item["ProjectName"];
                    entity.PMName = item["PMName"];
                    entity.ZhongBiaoDate = item["ZhongBiaoDate"];
                    entity.PubDate = item["PubDate"];
                    entity.ZhongBiaoMoneyDes = item["ZhongBiaoMoneyDes"];
                    entity.FloatRate = item["FloatRate"];
                    entity.GongQi = item["GongQi"];
                    entity.AreaName = item["AreaName"];
                    entity.JianSheDanWeiName = item["JianSheDanWeiName"];
                    entity.ZBDanWeiName = item["ZBDanWeiName"];

                   list.Add(entity);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取在建项目信息 自动读取项目经理和企业信息
        /// </summary>
        public List<PMProjectEntity> GetPMProjectsInfo()
        {
            List<PMProjectEntity> list = new List<PMProjectEntity>();
            string xmlPath = ZTBIntelligentEvaluationGlobalCache.Instance.AppStartupPath + @"\BiaoDi\" + ZTBIntelligentEvaluationGlobalCache.Instance.UserGuid + @"\" + ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid + @"\tender.xml";
            XmlDocument xmlDocument = new XmlDocument();
            // Any exception while loading or reading the XML leaves the list empty, so the method
            // returns an empty list rather than throwing.
            try
            {
                xmlDocument.Load(xmlPath);
                string companyName = xmlDocument.GetElementsByTagName("Table")[0].Attributes["CorpName"].Value;//企业名称
                string PMName = "";
                // If several entries carry KEY "builderperson", the last one wins.
                foreach (XmlNode item in xmlDocument.GetElementsByTagName("com.alvorio.jzcorp.project.projectmanager"))
                {
                    if (item.Attributes["KEY"].Value == "builderperson")
                    {
                        PMName = item.Attributes["Value"].Value;//项目经理名称
                    }
                }
                // With no manager name found, no request is sent and the result stays empty.
                if (PMName != "")
                {
                    list = GetPMProjectsInfo(companyName, PMName);
                }
            }
            catch (Exception ex)
            { 
                
            }
            
            // Xu is a 1-based position assigned after date filtering, so numbers run without gaps.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Xu = i + 1;
            }
            return list;
        }

        /// <summary>
        /// 读取经理在建项目数
        /// </summary>
        public int GetNumOfPMProjects(string CompanyName, string PMName)
        {
            dynamic objDy = RequestPMProject(CompanyName, PMName);
            // "total" is the server's count and is not filtered by date, so it can exceed the
            // number of items GetPMProjectsInfo returns.
            return Convert.ToInt32(objDy["total"]);
        }
        /// <summary>
        /// 请求项目经理
        /// </summary>
        private dynamic RequestPMProject(string CompanyName, string PMName)
        {
            Dictionary<string, object> postParam = new Dictionary<string, object>();
            postParam.Add("sql_TenderPeople", "");
            postParam.Add("sql_win1", "");
            postParam.Add("sql_ProjectManager", "");
            postParam.Add("sql_BuildAddress", "");
            postParam.Add("sql_ProjectName", "");
            postParam.Add("BuildTenderType", "");
            postParam.Add("sql_win", "");
            postParam.Add("sql_CorpName", CompanyName);
            postParam.Add("sql_endtime", "");
            postParam.Add("sql_starttime", "");
            postParam.Add("sql_IsBaoBaoSuo", "0");
            postParam.Add("sql_ABCClass", "");
            postParam.Add("sql_winabc", "甲乙丙");
            postParam.Add("sql_appid", "");
            postParam.Add("sql_PMName", PMName);
            // The JSON is appended after "param=" without URL encoding, even though the content
            // type is form-urlencoded.
            string postData = $"param={JsonConvert.SerializeObject(postParam)}";
            Http http = new ZTBIntelligentEvaluation.Common.Http();
            // The endpoint comes from the ManagerPMUrl app setting. The whole reply is parsed as
            // dynamic JSON, so missing fields surface only when callers index them.
            return JsonConvert.DeserializeObject<dynamic>(http.Post(System.Configuration.ConfigurationManager.AppSettings["ManagerPMUrl"], postData, "application/x-www-form-urlencoded"));
        }
    }
}
