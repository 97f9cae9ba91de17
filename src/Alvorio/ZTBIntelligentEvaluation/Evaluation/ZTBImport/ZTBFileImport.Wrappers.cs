/*
 * Static pass-through helpers on ZTBFileImport, each casting loosely typed object arguments to one
 * concrete type and doing a single operation. That operation is setting or reading one property of
 * a technical-file, evaluation-parameter, scoring-segment, disqualification-clause or bidder
 * entity, calling one string, parsing, file or XML member, or forwarding to an instance import
 * method. Numeric setters take decimal or int, so text is parsed with ParseDecimal or ParseInt
 * before they are called. A cast throws InvalidCastException when a non-null argument has another
 * type. The helpers keep no state, and order matters only where the library does, such as setting
 * XmlReaderSettings before CreateXmlReader.
 */
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {
        #region - 技术标文件

        /// <summary>
        /// Casts techFile to PingBiao_ZB_TechFile and assigns FileCatalog. A null value is stored
        /// as null, because casting null to string succeeds, while a non-string value throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTechFileCatalog(object techFile, object value)
        {
            ((PingBiao_ZB_TechFile)techFile).FileCatalog = (string)value;
        }

        /// <summary>
        /// Same cast-and-assign pattern as SetTechFileCatalog, writing FileName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTechFileName(object techFile, object value)
        {
            ((PingBiao_ZB_TechFile)techFile).FileName = (string)value;
        }

        /// <summary>
        /// Stores FilePath, which GetTechFilePath below reads back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTechFilePath(object techFile, object value)
        {
            ((PingBiao_ZB_TechFile)techFile).FilePath = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTechFilePath(object techFile)
        {
            // FilePath comes back typed as object, so callers cast it to string again before
            // passing it to path helpers such as WriteAllBytes or OpenFileRead.
            return ((PingBiao_ZB_TechFile)techFile).FilePath;
        }

        #endregion

        #region - 通用方法

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // string.Replace returns a new string and leaves text unchanged. A null oldValue
            // throws ArgumentNullException, an empty one throws ArgumentException, and a null
            // newValue deletes every match. Example: text "a/b/c", oldValue "/", newValue "_"
            // gives "a_b_c".
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Persists the entity through BaseDBEntity.Insert using the given DBOperateBase. With no
        /// catch here, any failure from Insert, such as a duplicate row, reaches the caller
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertEntity(object entity, object operate)
        {
            ((BaseDBEntity)entity).Insert((DBOperateBase)operate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object str0, object str1, object str2, object str3)
        {
            // string.Concat treats null parts as empty strings, so ("dir", null, "/", "x.xml")
            // gives "dir/x.xml". A non-string argument throws on the cast instead of being
            // converted.
            return string.Concat((string)str0, (string)str1, (string)str2, (string)str3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteAllBytes(object path, object bytes)
        {
            // Creates the file or overwrites an existing one completely. The target directory must
            // already exist, or DirectoryNotFoundException is thrown.
            File.WriteAllBytes((string)path, (byte[])bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ParseDecimal(object text)
        {
            // decimal.Parse uses the current culture, so "1,5" and "1.5" can parse differently
            // between machines. Null throws ArgumentNullException, and empty or non-numeric text
            // throws FormatException. The result feeds the decimal setters such as
            // SetParamTechPassPoint and SetPfdD1Min.
            return decimal.Parse((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            // int.Parse uses the current culture. Empty or non-numeric text throws
            // FormatException, and a value outside the Int32 range, such as "3000000000", throws
            // OverflowException. The result feeds int setters such as SetPfdType and
            // SetFbtkOrderNum.
            return int.Parse((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object text)
        {
            // Returns true for both null and "", the two inputs on which ParseDecimal and ParseInt
            // throw before parsing. Whitespace-only text such as " " returns false.
            return string.IsNullOrEmpty((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringValue(object text)
        {
            // Convert.ToString(string) returns its argument as is, so the result is the same
            // string and null stays null rather than becoming "".
            return Convert.ToString((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowGuid(object entity)
        {
            // Returns the entity's RowGuid boxed as object; a caller must cast it to the
            // property's declared type.
            return ((BaseDBEntity)entity).RowGuid;
        }

        #endregion

        #region - 导入方法调用

        /// <summary>
        /// Calls ImportPBBFSetting on the ZTBFileImport passed as import and does nothing else, so
        /// exceptions from the import reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallImportPBBFSetting(object import, object settingXmlPath)
        {
            ((ZTBFileImport)import).ImportPBBFSetting((string)settingXmlPath);
        }

        /// <summary>
        /// Passes the sql string straight to ImportFeiBiaoReason on the given instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallImportFeiBiaoReason(object import, object sql)
        {
            ((ZTBFileImport)import).ImportFeiBiaoReason((string)sql);
        }

        /// <summary>
        /// Passes the settings XML path straight to ImportZBInfoMx on the given instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallImportZBInfoMx(object import, object settingXmlPath)
        {
            ((ZTBFileImport)import).ImportZBInfoMx((string)settingXmlPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallInitReadPFDInfo(object import, object xmlElem)
        {
            // Returns whatever InitReadPFDInfo yields for the node, typed as object. An XmlElement
            // is accepted because it derives from XmlNode.
            return ((ZTBFileImport)import).InitReadPFDInfo((XmlNode)xmlElem);
        }

        /// <summary>
        /// The arguments go on in the order received, biaoDuanGuid first and settingXmlPath second,
        /// so swapping them at the call site would not be caught by any type check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallImportTechFile(object import, object biaoDuanGuid, object settingXmlPath)
        {
            ((ZTBFileImport)import).ImportTechFile((string)biaoDuanGuid, (string)settingXmlPath);
        }

        #endregion

        #region - 评标参数

        /// <summary>
        /// Setters from here to GetParamQTPWS all target PingBiao_Parameter. String-typed
        /// properties take object and cast it; decimal and int properties take the value already
        /// typed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamPingBiaoBF(object param, object value)
        {
            ((PingBiao_Parameter)param).PingBiaoBF = (string)value;
        }

        /// <summary>
        /// Writes BiaoDuanGuid on the parameter record; SetPfdBiaoDuanGuid and SetFbtkBiaoDuanGuid
        /// write the same-named field on other entities.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamBiaoDuanGuid(object param, object value)
        {
            ((PingBiao_Parameter)param).BiaoDuanGuid = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamYuShenIsNeed(object param, object value)
        {
            ((PingBiao_Parameter)param).YuShenIsNeed = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamTechIsAnBiao(object param, object value)
        {
            ((PingBiao_Parameter)param).Tech_IsAnBiao = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamTechPingFenMethod(object param, object value)
        {
            ((PingBiao_Parameter)param).Tech_PingFenMethod = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamEconPingFenMethod(object param, object value)
        {
            ((PingBiao_Parameter)param).Econ_PingFenMethod = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamZongHePFMethod(object param, object value)
        {
            ((PingBiao_Parameter)param).ZongHePFMethod = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamQTPingFenMethod(object param, object value)
        {
            ((PingBiao_Parameter)param).QT_PingFenMethod = (string)value;
        }

        /// <summary>
        /// TechPWS is stored as a string here, while ChuBuPWS further down is an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamTechPWS(object param, object value)
        {
            ((PingBiao_Parameter)param).TechPWS = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamEconomicPWS(object param, object value)
        {
            ((PingBiao_Parameter)param).EconomicPWS = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamZhPWS(object param, object value)
        {
            ((PingBiao_Parameter)param).ZhPWS = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamQTPWS(object param, object value)
        {
            ((PingBiao_Parameter)param).QTPWS = (string)value;
        }

        /// <summary>
        /// Takes a decimal directly, so the caller parses first, for example ParseDecimal("60")
        /// then SetParamTechPassPoint(param, 60m). There is no range check against the other pass
        /// points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamTechPassPoint(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Tech_PassPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamTechLastPassPoint(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Tech_LastPassPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamIsDaFenPanDingPass(object param, object value)
        {
            ((PingBiao_Parameter)param).IsDaFenPanDingPass = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamPBJCalcType(object param, object value)
        {
            ((PingBiao_Parameter)param).PBJCalcType = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamTechDFType(object param, object value)
        {
            ((PingBiao_Parameter)param).TechDFType = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamEconomicDFType(object param, object value)
        {
            ((PingBiao_Parameter)param).EconomicDFType = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamZhDFType(object param, object value)
        {
            ((PingBiao_Parameter)param).ZhDFType = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamQTDFType(object param, object value)
        {
            ((PingBiao_Parameter)param).QTDFType = (string)value;
        }

        /// <summary>
        /// Zgj and Zlje are plain decimal assignments with no validation, so a negative or zero
        /// value is stored unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamZgj(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Zgj = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamZlje(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Zlje = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamTBRCalcJZZType(object param, object value)
        {
            ((PingBiao_Parameter)param).TBRCalcJZZType = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamEcoPassPoint(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Eco_PassPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamEcoLastPassPoint(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Eco_LastPassPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamZhPassPoint(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Zh_PassPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamZhLastPassPoint(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Zh_LastPassPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamQTPassPoint(object param, decimal value)
        {
            ((PingBiao_Parameter)param).QT_PassPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamQTLastPassPoint(object param, decimal value)
        {
            ((PingBiao_Parameter)param).QT_LastPassPoint = value;
        }

        /// <summary>
        /// ChuBuPWS is the only int field among the PWS values on this entity; TechPWS,
        /// EconomicPWS, ZhPWS and QTPWS are strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamChuBuPWS(object param, int value)
        {
            ((PingBiao_Parameter)param).ChuBuPWS = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamEcoHeavyweights(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Eco_Heavyweights = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamTechHeavyweights(object param, decimal value)
        {
            ((PingBiao_Parameter)param).Tech_Heavyweights = value;
        }

        /// <summary>
        /// Note the property is ZhongHe_Heavyweights, while the method name says ZongHe.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamZongHeHeavyweights(object param, decimal value)
        {
            ((PingBiao_Parameter)param).ZhongHe_Heavyweights = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParamQiTaHeavyweights(object param, decimal value)
        {
            ((PingBiao_Parameter)param).QiTa_Heavyweights = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParamEconomicPWS(object param)
        {
            // The four PWS getters return the string properties set by their matching setters,
            // boxed as object.
            return ((PingBiao_Parameter)param).EconomicPWS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParamTechPWS(object param)
        {
            return ((PingBiao_Parameter)param).TechPWS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParamZhPWS(object param)
        {
            return ((PingBiao_Parameter)param).ZhPWS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParamQTPWS(object param)
        {
            return ((PingBiao_Parameter)param).QTPWS;
        }

        #endregion

        #region - 评分段

        /// <summary>
        /// Setters from here to SetPfdMapUrl target PingBiao_PFD, mixing int fields (PFDType, PWS,
        /// IsZJF, AutoCalc, IsMustPass), decimal bounds and string fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdType(object pfd, int value)
        {
            ((PingBiao_PFD)pfd).PFDType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdName(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).PFDName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdDangCi(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).PFDDangCi = (string)value;
        }

        /// <summary>
        /// PWS here is an int, unlike SetPfdEconomicPWS, which stores a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdPWS(object pfd, int value)
        {
            ((PingBiao_PFD)pfd).PWS = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdGuid(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).PFDGuid = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdBiaoDuanGuid(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).BiaoDuanGuid = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdXH(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).XH = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdIsZJF(object pfd, int value)
        {
            ((PingBiao_PFD)pfd).IsZJF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdAutoCalc(object pfd, int value)
        {
            ((PingBiao_PFD)pfd).AutoCalc = value;
        }

        /// <summary>
        /// D1Min and D1Max are set separately, and nothing here checks that the minimum does not
        /// exceed the maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdD1Min(object pfd, decimal value)
        {
            ((PingBiao_PFD)pfd).D1Min = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdD1Max(object pfd, decimal value)
        {
            ((PingBiao_PFD)pfd).D1Max = value;
        }

        /// <summary>
        /// BidFormula and BidFormulaParams are stored as separate strings, and nothing here checks
        /// that they match each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdBidFormula(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).BidFormula = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdBidFormulaParams(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).BidFormulaParams = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdFormulaKouFen(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).FormulaKouFen = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdFormulaKouFenParams(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).FormulaKouFenParams = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdZongHeUnitPriceFormula(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).ZongHeUnitPriceFormula = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdZongHeUnitPriceParams(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).ZongHeUnitPrice_Params = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdIsMustPass(object pfd, int value)
        {
            ((PingBiao_PFD)pfd).IsMustPass = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdReMark(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).PFDReMark = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdEconomicPWS(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).EconomicPWS = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdPingFenMethod(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).PingFenMethod = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPfdMapUrl(object pfd, object value)
        {
            ((PingBiao_PFD)pfd).PFDMapUrl = (string)value;
        }

        #endregion

        #region - 废标条款

        /// <summary>
        /// Setters for PingBiao_ZB_FBTK. OrderNum takes an int, and the other two take strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFbtkBiaoDuanGuid(object fbtk, object value)
        {
            ((PingBiao_ZB_FBTK)fbtk).BiaoDuanGuid = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFbtkOrderNum(object fbtk, int value)
        {
            ((PingBiao_ZB_FBTK)fbtk).OrderNum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFbtkFeiBiaoReason(object fbtk, object value)
        {
            ((PingBiao_ZB_FBTK)fbtk).FeiBiaoReason = (string)value;
        }

        #endregion

        #region - 投标单位

        /// <summary>
        /// Sets only DanWeiName on the PingBiao_KaiBiaoTouBiao record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKaiBiaoDanWeiName(object kbTb, object value)
        {
            ((PingBiao_KaiBiaoTouBiao)kbTb).DanWeiName = (string)value;
        }

        #endregion

        #region - 文件与XML读取

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenFileRead(object path)
        {
            // Opens a read-only FileStream owned by the caller, who must dispose it. A missing
            // file throws FileNotFoundException.
            return File.OpenRead((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object stream, object buffer, int offset, int count)
        {
            // Stream.Read returns the number of bytes actually read, which can be fewer than
            // count, and returns 0 at end of stream. Callers wanting the whole file read until 0
            // comes back. An offset plus count beyond the buffer length throws ArgumentException.
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        /// <summary>
        /// XmlReaderSettings are read when XmlReader.Create builds the reader, so this and the two
        /// setters below take effect only if called before CreateXmlReader.
        /// ConformanceLevel.Fragment, for example, permits several top-level elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConformanceLevel(object settings, ConformanceLevel level)
        {
            ((XmlReaderSettings)settings).ConformanceLevel = level;
        }

        /// <summary>
        /// With IgnoreWhitespace true, insignificant whitespace nodes are skipped, so GetNodeType
        /// does not report Whitespace for them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIgnoreWhitespace(object settings, bool value)
        {
            ((XmlReaderSettings)settings).IgnoreWhitespace = value;
        }

        /// <summary>
        /// With IgnoreComments true, comment nodes never surface as the current node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIgnoreComments(object settings, bool value)
        {
            ((XmlReaderSettings)settings).IgnoreComments = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateXmlReader(object path, object settings)
        {
            // Opens the file at path as an XmlReader positioned before the first node. The caller
            // calls Read to advance and disposes the reader when done.
            return XmlReader.Create((string)path, (XmlReaderSettings)settings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            // Returns the shared Encoding.UTF8 instance, whose preamble is the UTF-8 byte order
            // mark, so writers using it typically emit a BOM.
            return Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XmlNodeType GetNodeType(object reader)
        {
            // Reports the current node's type; after a successful MoveToNextAttribute this is
            // XmlNodeType.Attribute.
            return ((XmlReader)reader).NodeType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReaderName(object reader)
        {
            // Returns the qualified name of the current node, such as an element or attribute
            // name.
            return ((XmlReader)reader).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReaderValue(object reader)
        {
            // Value is the text of attributes and text nodes and is an empty string for element
            // nodes.
            return ((XmlReader)reader).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddNameValue(object collection, object name, object value)
        {
            ((NameValueCollection)collection).Add((string)name, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveToNextAttribute(object reader)
        {
            // Returns false once no attribute is left, and the reader position then stays where it
            // was. Paired with GetReaderName, GetReaderValue and AddNameValue, it can walk an
            // element's attributes into a collection.
            return ((XmlReader)reader).MoveToNextAttribute();
        }

        /// <summary>
        /// WriteRaw writes the text without escaping, so markup such as "&lt;a&gt;" goes out as-is
        /// and the caller must supply well-formed XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteRaw(object writer, object data)
        {
            ((XmlWriter)writer).WriteRaw((string)data);
        }

        #endregion
    }
}
