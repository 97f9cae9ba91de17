/*
 * Runs one bid evaluation and serves its review results. ExecValuation imports the tender and bid
 * files, and the third file only if it exists, through one importer. It then deletes the current
 * user's temp subfolders that are more than seven whole days old. Six evaluators, each built on
 * the same helper instance, produce the review lists. Each getter computes its list on the first
 * call and returns that cached list afterwards.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport;
using Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBValidation;
using Alvorio.ZTBIntelligentEvaluation.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace Alvorio.ZTBIntelligentEvaluation.Model
{
    public class ZTBFileIntelEval
    {
        protected ZTBIntelEvalHelper m_ztbIntelEvalHelper;
        protected ZTBFileImport m_ztbFileImport;
        protected OriginalWarn orgWarn;
        protected BidFeature bidF;
        protected QualificationExpDate qeDate;
        protected ManagerConstruction pm;
        protected EnterpriseCredit ec;
        protected ScoreAndBid pfd;

        /// <summary>
        /// Per-instance caches for the getters below. Null means not yet computed, and
        /// ExecValuation never clears them, so a second evaluation on the same instance still
        /// returns the first results.
        /// </summary>
        private List<OriginalWarnEntity> orgWarns;
        private List<BidFeatureEntity> bidFs;
        private List<QualificationInfoEntity> qeDates;
        private List<PMProjectEntity> pmPrjs;
        private List<BadBehaviorEntity> badBehaviors;
        private List<PFDEntity> pfds;

        public ZTBFileIntelEval(ZTBIntelEvalHelper p_ztbIntelEvalHelper)
        {
            m_ztbIntelEvalHelper = p_ztbIntelEvalHelper;
            // The importer is created first, and every evaluator receives the same helper object
            // as the importer.
            InitZTBImportModel(p_ztbIntelEvalHelper);
            orgWarn = new OriginalWarn(p_ztbIntelEvalHelper);
            bidF = new BidFeature(p_ztbIntelEvalHelper);
            qeDate = new QualificationExpDate(p_ztbIntelEvalHelper);            
            pm = new ManagerConstruction(p_ztbIntelEvalHelper);
            ec = new EnterpriseCredit(p_ztbIntelEvalHelper);
            pfd = new ScoreAndBid(p_ztbIntelEvalHelper);
        }

        /// <summary>
        /// 初始化智能化评标数据导入模型
        /// </summary>
        protected void InitZTBImportModel(ZTBIntelEvalHelper p_ztbIntelEvalHelper)
        {
            string v_Area = (string)ZTBIntelligentEvaluationGlobalCache.Instance.AreaCode;
            // Both branches build the same importer type with the same helper, so the area code
            // does not change which importer is used.
            if(v_Area == "GDHZ")
            {
                m_ztbFileImport = new ZTBFileImport(p_ztbIntelEvalHelper);
            }
            else
            {
                m_ztbFileImport = new ZTBFileImport(p_ztbIntelEvalHelper);
            }           
           
        }

        /// <summary>
        /// 执行评标
        /// </summary>
        public void ExecValuation(string p_sZBFilePath, string p_sTBFilePath, string p_sBDFilePath)
        {

            //导入智能评标数据
            m_ztbFileImport.ImportZBFile(p_sZBFilePath);
            m_ztbFileImport.ImportTBFile(p_sTBFilePath);

            // Only this third file is optional; a missing path is skipped silently, while the
            // first two imports always run.
            if (File.Exists(p_sBDFilePath))
            {
                m_ztbFileImport.ImportBDFile(p_sBDFilePath);
            }


            #region 删除指定时间的缓存文件
            // The cleanup runs after all imports. A missing user temp folder makes GetDirectories
            // throw, which is rethrown below, so ExecValuation fails even though the imports
            // already completed.
            try
            {
                //获取对应的缓存文件夹
                DirectoryInfo[] v_Directory = new DirectoryInfo(ZTBIntelligentEvaluationGlobalCache.Instance.AppStartupPath + @"\TempFiles\" + ZTBIntelligentEvaluationGlobalCache.Instance.UserGuid).GetDirectories();
                for (int i = 0; i < v_Directory.Length; i++)
                {
                    DirectoryInfo v_Info = v_Directory[i];
                    DateTime v_Time = v_Info.CreationTime; //文件夹的创建时间
                    TimeSpan ts = DateTime.Now - v_Time;
                    // TimeSpan.Days counts whole days only, so a folder aged 7 days 23 hours is
                    // kept and one aged 8 days is deleted.
                    if (ts.Days > 7)
                    {
                        // Passing true removes the folder together with all of its files and
                        // subfolders.
                        v_Info.Delete(true);
                    }
                }

            }
            catch (Exception v_Ex)
            {
                throw v_Ex;
            }
            #endregion
        }

        #region 评审

        public List<OriginalWarnEntity> GetOriginalInfo()
        {
            // If the evaluator returns null, the field stays null and the evaluator is called
            // again on the next request; the same holds for every getter below.
            if (orgWarns == null)
            {
                orgWarns = orgWarn.GetOriginalWarnInfo();
            }
            return orgWarns;
        }

        public List<BidFeatureEntity> GetBidFeatureInfo()
        {
            if (bidFs == null)
            {
                bidFs = bidF.GetBidFeatureInfo();
            }
            return bidFs;
        }

        public List<QualificationInfoEntity> GetZiZhiExpDate()
        {
            if(qeDates == null)
            {
                qeDates = qeDate.GetQualificationInfo();
            }
            return qeDates;
        }

        public List<PMProjectEntity> GetPMProjects()
        {
            if (pmPrjs == null)
            {
                pmPrjs = pm.GetPMProjectsInfo();
            }
            return pmPrjs;
        }

        public List<BadBehaviorEntity> GetCompanyBadBehavior()
        {
            if(badBehaviors == null)
            {
                badBehaviors = ec.GetBadBehaviorInfo();
            }
            return badBehaviors;
        }

        public List<PFDEntity> GetScoreAndBidInfo()
        {
            if(pfds == null)
            {
                pfds = pfd.GetScoreAndBidInfo();
            }
            return pfds;
        }
        #endregion

    }
}
