# 生成 006 评标示例文件（招标文件 zb.xml、投标文件 tb.zip / tb.xml、标段文件 bd.xml 及空白 PDF）。
# 需要 Debian 的 python3-reportlab、imagemagick 与 fonts-wqy-microhei：/usr/bin/python3 make_samples.py
import base64, io, subprocess, zipfile
from reportlab.pdfgen import canvas
from reportlab.pdfbase import pdfmetrics
from reportlab.pdfbase.ttfonts import TTFont

FONT = '/usr/share/fonts/truetype/wqy/wqy-microhei.ttc'
pdfmetrics.registerFont(TTFont('wqy', FONT, subfontIndex=0))
CERT_GUID = '7d3f0c1a-2b4e-4c8f-9a61-5e2d8b7c4a10'
COMPANY = '江苏恒远建设有限公司'

def text_pdf(lines):
    buf = io.BytesIO()
    c = canvas.Canvas(buf, pagesize=(420, 300))
    y = 270
    for size, line in lines:
        c.setFont('wqy', size)
        c.drawString(30, y, line)
        y -= 28
    c.showPage()
    c.save()
    return buf.getvalue()

def cert_pdf():
    # 资质证书的扫描件：整页是一张图（文字只能经 OCR 读出）
    subprocess.check_call(['convert', '-size', '1200x760', 'xc:white', '-font', FONT, '-fill', 'black',
        '-pointsize', '60', '-annotate', '+230+120', '建筑业企业资质证书', '-pointsize', '38',
        '-annotate', '+80+260', '证书编号：D232045678', '-annotate', '+80+350', '企业名称：' + COMPANY,
        '-annotate', '+80+440', '资质类别及等级：建筑工程施工总承包贰级', '-annotate', '+80+530', '发证日期：2021年03月01日',
        '-annotate', '+80+620', '有效期：2025年02月28日', '-colorspace', 'Gray', '-quality', '60', '/tmp/cert.jpg'])
    buf = io.BytesIO()
    w, h = 1200 * 72 / 560.0, 760 * 72 / 560.0   # 按 560 dpi 渲染时为原图大小
    c = canvas.Canvas(buf, pagesize=(w, h))
    c.drawImage('/tmp/cert.jpg', 0, 0, w, h)
    c.showPage()
    c.save()
    return buf.getvalue()

def zip_bytes(files):
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, 'w', zipfile.ZIP_DEFLATED) as z:
        for name, data in files:
            z.writestr(name, data)
    return buf.getvalue()

b64 = lambda data: base64.b64encode(data).decode()

# 招标文件：<doc><data>base64(zip{tender.xml})</data></doc>，tender.xml 的技术标中含招标文件 PDF
zb_pdf = text_pdf([(9, '1'), (14, '第一章 招标公告'), (11, '本项目为南京市鼓楼区第二中学教学楼改造工程。'),
    (11, '警告：本招标文件内容不得擅自修改，否则由此产生的后果自负。'), (11, '投标截止时间：2024年06月18日09时30分。')])
tender = f'''<?xml version="1.0" encoding="utf-8"?>
<doc>
  <info ReviewMethod="综合评估法" TechnicalScore="40" CommercialScore="50" QualificationScore="10" BidderCount="3"/>
  <Table CorpName="{COMPANY}"/>
  <com.alvorio.jzcorp.project.projectmanager KEY="builderperson" Value="王建国"/>
  <GongChengXinXi JianSheDanWei="南京市鼓楼区教育局" BiaoDuanName="教学楼改造工程施工" BiaoDuanNo="NJGL-2024-017" DaiLiName="江苏正信招标代理有限公司" PrjName="南京市鼓楼区第二中学教学楼改造工程"/>
  <PFD PFDType="1" XH="1" PFDName="投标报价" PFDReMark="基准价为有效报价的算术平均值"/>
  <PFD PFDType="2" XH="2" PFDName="施工组织设计" PFDReMark="由评委按评分标准打分"/>
  <ShangWu>
    <JiShuBiao/>
  </ShangWu>
  <JiShuBiao>
    <File FileCatalog="招标文件正文" FileName="zbwj.pdf" Status="1">{b64(zb_pdf)}</File>
    <ShangWu/>
  </JiShuBiao>
</doc>
'''.encode('utf-8')
open('zb.xml', 'w', encoding='utf-8').write(f'<?xml version="1.0" encoding="utf-8"?>\n<doc><data>{b64(zip_bytes([("tender.xml", tender)]))}</data></doc>\n')

# 投标文件：技术文件 fulltext.xml、制作信息 ReportFile.xml、资质 PDF（以表GUID为名）
def tech(root_open, root_close):
    return f'''<?xml version="1.0" encoding="utf-8"?>
{root_open}
  <TechTbFile>
    <BaoJiaFileInfo GuangGaoFileGUID="3c9a1e52-7f40-4d6b-8e21-0b5a6c3d9f47"/>
    <CompanyName>{COMPANY}</CompanyName>
    <BidderItemWin>false</BidderItemWin>
    <BidderItemBid>true</BidderItemBid>
    <BidderItemBidPrice>9456000.00</BidderItemBidPrice>
    <BidderItemBidPriceUpper>玖佰肆拾伍万陆仟元整</BidderItemBidPriceUpper>
    <AgentName>李明</AgentName>
    <CertiNumber>320102198001011234</CertiNumber>
    <Sheets>
      <TableGuid>{CERT_GUID}</TableGuid>
      <SheetType>PDF</SheetType>
      <SheetName>建筑业企业资质证书</SheetName>
      <FileName>zzzs.pdf</FileName>
      <State>1</State>
      <ChapterGuid>05</ChapterGuid>
      <TotalColumn>0</TotalColumn>
    </Sheets>
  </TechTbFile>
{root_close}
'''
report = f'''<?xml version="1.0" encoding="utf-8"?>
<ReportFile><Report DanweiGuid="91320102MA1XK3QW7B" DanWeiName="{COMPANY}" EndBiaoShuDate="2024-06-17 16:42:08" TBMakeMacAddress="00-1A-2B-3C-4D-5E" CreateGuid="b6e1f0d2-94c3-4a7e-8d15-2f6c0a9e3b71"/></ReportFile>
'''
open('tb.zip', 'wb').write(zip_bytes([('fulltext.xml', tech('<TBFile>', '</TBFile>').encode()), ('ReportFile.xml', report.encode()),
    (CERT_GUID + '.pdf', cert_pdf())]))
# 投标文件的流式 XML 形式（非压缩包）
open('tb.xml', 'w', encoding='utf-8').write(tech('<TBFile>\n<CostScoreRealFile Version="1.0">', '</CostScoreRealFile>\n<BaoJiaInfo TotalPrice="9456000.00"/>\n</TBFile>'))

# 标段文件：StandardSheet 下 base64 的标准表与回标文件包（压缩包内为清单 XML）
qingdan = '''<?xml version="1.0" encoding="utf-8"?>
<QingDanFile>
  <QingDan XuHao="1" BianMa="010101001001" MingCheng="平整场地" DanWei="m2" GongChengLiang="1200" ZongHeDanJia="3.50" HeJia="4200.00"/>
  <QingDan XuHao="2" BianMa="010401001001" MingCheng="砖基础" DanWei="m3" GongChengLiang="86.5" ZongHeDanJia="512.30" HeJia="44313.95"/>
</QingDanFile>
'''.encode('utf-8')
standard = '<?xml version="1.0" encoding="utf-8"?>\n<StandardSheet Name="分部分项工程量清单与计价表"/>\n'.encode('utf-8')
open('bd.xml', 'w', encoding='utf-8').write(f'''<?xml version="1.0" encoding="utf-8"?>
<BDFile>
  <StandardSheet>
    <StandardSheetFile FileName="std.xml">{b64(standard)}</StandardSheetFile>
    <NormalSheetFile FileName="echo.zip">{b64(zip_bytes([("qingdan.xml", qingdan)]))}</NormalSheetFile>
  </StandardSheet>
</BDFile>
''')
open('blank.pdf', 'wb').write(text_pdf([]))
