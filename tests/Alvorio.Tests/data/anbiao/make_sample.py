# 生成暗标检查的示例清表包 tb.E6（PKZIP）：app.txt、PackageData/document.xml、PackageData/DBTemp/ 下两份技术标（Word 2003 XML）
# 技术标.xml 埋了四处错误：第 2 段一处黑体、第 3 段一处 14 磅、第 4 段出现投标人名称、设了页眉；施工组织设计.xml 没有错误。
import zipfile

TBDW = '东莞市恒基建筑工程有限公司'
W = 'http://schemas.microsoft.com/office/word/2003/wordml'

def run(text, font='宋体', sz=24, color=None):
    c = '<w:color w:val="%s"/>' % color if color else ''
    return '<w:r><w:rPr><w:rFonts w:ascii="%s" w:fareast="%s"/><w:sz w:val="%d"/>%s</w:rPr><w:t>%s</w:t></w:r>' % (font, font, sz, c, text)

def doc(paras, header=None):
    hdr = '<w:sectPr><w:hdr w:type="odd"><w:p>%s</w:p></w:hdr></w:sectPr>' % run(header) if header else ''
    body = ''.join('<w:p>%s</w:p>' % ''.join(p) for p in paras)
    return '<?xml version="1.0" encoding="UTF-8"?>\n<w:wordDocument xmlns:w="%s"><w:body>%s%s</w:body></w:wordDocument>\n' % (W, body, hdr)

faulty = doc([
    [run('1 技术方案')],
    [run('本工程采用'), run('装配式', font='黑体'), run('施工工艺。')],
    [run('主体结构'), run('分段流水施工', sz=28), run('。')],
    [run('本项目由' + TBDW + '负责实施。')],
    [run('2 质量保证措施')],
    [run('严格执行三检制度。', color='000000')],
], header='投标人：' + TBDW)
clean = doc([[run('1 施工组织')], [run('按总进度计划组织流水施工。')]])

with zipfile.ZipFile('tb.E6', 'w', zipfile.ZIP_DEFLATED) as z:
    z.writestr('app.txt', '<?xml version="1.0" encoding="UTF-8"?><app DWName="%s" Version="1.0" />' % TBDW)
    z.writestr('PackageData/document.xml', '<?xml version="1.0" encoding="UTF-8"?><app DWName="%s" Version="1.0"><file name="DBTemp" /></app>' % TBDW)
    z.writestr('PackageData/DBTemp/技术标.xml', faulty)
    z.writestr('PackageData/DBTemp/施工组织设计.xml', clean)
