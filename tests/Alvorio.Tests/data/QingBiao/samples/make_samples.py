# 生成清标示例文件（python3 make_samples.py）：招标清单 zb.xml、控制价清单 kzj.xml、无错投标清单 tb-clean.xml、
# 埋有六处错误的投标清单 tb.xml 及装着它的投标文件 tb.E6（投标文件封装包），以及分册清单 multi/（招标 zb.bdcqd，投标 tb/ZBDJInfo.XML + databus/）
import io, os, zipfile
from decimal import Decimal as D

INFO = dict(BdBh='BD001', XmMc='综合楼工程', ZbDl='东莞市建设工程招标代理有限公司')
TBDW = '东莞市恒基建筑工程有限公司'
# 单位工程：编码、名称、清单项（编码、名称、项目特征、单位、工程量、控制价单价、投标单价、类别）、总价措施（名称、控制价、投标）
UNITS = [
    ('01', '建筑工程', [
        ('010101001001', '平整场地', '土壤类别：三类土', 'm2', '1200', '3.20', '3.00', 'FBFX'),
        ('010101003001', '挖沟槽土方', '挖土深度：2m以内', 'm3', '356.4', '45.00', '42.50', 'FBFX'),
        ('010401001001', '砖基础', 'MU10 页岩砖，M5 水泥砂浆', 'm3', '48.6', '520.00', '505.00', 'FBFX'),
        ('010502001001', '矩形柱', 'C30 商品混凝土', 'm3', '32.5', '780.00', '760.00', 'FBFX'),
        ('011701001001', '综合脚手架', '框架结构，檐高 20m 以内', 'm2', '1200', '28.00', '26.50', 'CSXM'),
    ], ('安全文明施工费', '5000.00', '4800.00')),
    ('02', '装饰工程', [
        ('011101001001', '水泥砂浆楼地面', '20mm 厚 1:2 水泥砂浆', 'm2', '980', '25.00', '24.00', 'FBFX'),
        ('011201001001', '墙面一般抹灰', '混合砂浆 20mm', 'm2', '2150', '30.00', '28.50', 'FBFX'),
        ('011407001001', '墙面喷刷涂料', '乳胶漆两遍', 'm2', '2150', '18.00', '17.00', 'FBFX'),
    ], ('安全文明施工费', '3000.00', '2900.00')),
]

def esc(s):
    return s.replace('&', '&amp;').replace('"', '&quot;').replace('<', '&lt;')

def attrs(d):
    return ' '.join('%s="%s"' % (k, esc(str(v))) for k, v in d.items())

def bill(kind, units, zj_override=None, unit_zj_override=None, tbdw=''):
    """units: [(编码, 名称, [(bh, mc, xmtz, dw, sl, dj, hj, lb)], (措施名称, 金额))]；dj 为 None 时不写价格（招标清单）"""
    lines, total = [], D(0)
    body = []
    for no, name, items, cs in units:
        unit_total = D(0)
        rows = []
        for i, (bh, mc, xmtz, dw, sl, dj, hj, lb) in enumerate(items, 1):
            a = dict(Xh=i, Lb=lb, Bh=bh, Mc=mc, Xmtz=xmtz, Dw=dw, Sl=sl)
            if lb == 'CSXM':
                a['JjcxId'] = '1'
            if dj is not None:
                a['Dj'] = dj
                a['Hj'] = hj
                unit_total += D(hj)
            rows.append('    <QingDan %s />' % attrs(a))
        c = dict(Lb='总价措施', Xh=1, Mc=cs[0], Fl='3.5', Dw='项')
        if cs[1] is not None:
            c['Je'] = cs[1]
            unit_total += D(cs[1])
        rows.append('    <CsXm %s />' % attrs(c))
        u = dict(Bh=no, Mc=name)
        if kind != 'ZB':
            u['Zj'] = (unit_zj_override or {}).get(no, unit_total)
            total += D(str(u['Zj']))
        if kind == 'TB':
            u['DogNum'] = 'QD-LOCK-00' + no
            u['MachineKey'] = '3C-97-0E-12-AB-' + no
        body.append('  <DanWeiGc %s>' % attrs(u))
        body += rows
        body.append('  </DanWeiGc>')
    info = dict(QDWJVersion='1.0', XSDCode='GB50500-2013', QDLx=kind, **INFO)
    if tbdw:
        info['TbDw'] = tbdw
    if kind != 'ZB':
        info['Zj'] = zj_override if zj_override is not None else total
    return '<?xml version="1.0" encoding="utf-8"?>\n<BioDataSheet>\n  <BaseInfo %s />\n%s\n</BioDataSheet>\n' % (attrs(info), '\n'.join(body))

def amount(sl, dj):
    return str((D(sl) * D(dj)).quantize(D('0.01')))

def priced(col, edits=None):
    """按控制价（col=5）或投标（col=6）单价算出各单位工程的清单项"""
    out = []
    for no, name, items, cs in UNITS:
        rows = []
        for bh, mc, xmtz, dw, sl, kdj, tdj, lb in items:
            dj = kdj if col == 5 else tdj
            rows.append([bh, mc, xmtz, dw, sl, dj, amount(sl, dj), lb])
        out.append([no, name, rows, (cs[0], cs[1] if col == 5 else cs[2])])
    return out

def write(path, text):
    os.makedirs(os.path.dirname(path) or '.', exist_ok=True)
    with open(path, 'w', encoding='utf-8', newline='\n') as f:
        f.write(text)

zb_units = [[no, name, [[bh, mc, xmtz, dw, sl, None, None, lb] for bh, mc, xmtz, dw, sl, k, t, lb in items], (cs[0], None)] for no, name, items, cs in UNITS]
write('zb.xml', bill('ZB', zb_units))
write('kzj.xml', bill('KZJ', priced(5)))
write('tb-clean.xml', bill('TB', priced(6), tbdw=TBDW))

# 埋错的投标清单（每处只触发一项检查）：
#   遗漏 01 砖基础；多余 02 块料墙面；工程量 01 挖沟槽土方 356.4→365.4；合价 02 墙面一般抹灰 61275.00 写成 62175.00；
#   合计 01 建筑工程 81729.50 写成 81792.50；单价 01 矩形柱 800.00 高于控制价 780.00
units = priced(6)
u1, u2 = units[0][2], units[1][2]
units[0][2] = [r for r in u1 if r[1] != '砖基础']
for r in units[0][2]:
    if r[1] == '挖沟槽土方':
        r[4] = '365.4'; r[6] = amount('365.4', r[5])
    if r[1] == '矩形柱':
        r[5] = '800.00'; r[6] = amount(r[4], '800.00')
for r in u2:
    if r[1] == '墙面一般抹灰':
        r[6] = '62175.00'
u2.append(['011204003001', '块料墙面', '300x600 瓷砖', 'm2', '120', '95.00', amount('120', '95.00'), 'FBFX'])
faulty = bill('TB', units, unit_zj_override={'01': '81792.50'}, tbdw=TBDW)
buf = io.BytesIO()
with zipfile.ZipFile(buf, 'w', zipfile.ZIP_DEFLATED) as z:
    z.writestr('app.txt', '<?xml version="1.0" encoding="UTF-8"?><app DWName="%s" Version="1.0" />' % TBDW)
    z.writestr('PackageData/document.xml', faulty)
    z.writestr('PackageData/data', 'signature:' + TBDW)
open('tb.E6', 'wb').write(buf.getvalue())
write('tb.xml', faulty)

# 分册清单：两个单位工程各为一册（gc、cost），以知识树索引列出
def parts(kind, units, zj=None):
    return [bill(kind, [u], zj_override=(zj or {}).get(u[0]), unit_zj_override={'01': '81792.50'} if zj else None, tbdw=TBDW if kind == 'TB' else '') for u in units]
index = '<?xml version="1.0" encoding="utf-8"?>\n<ZBDJInfo%s>\n  <Knowledge type="gc" KnowledgeID="gc01" />\n  <Knowledge type="cost" KnowledgeID="cost01" />\n</ZBDJInfo>\n'
zbp = parts('ZB', zb_units)
buf = io.BytesIO()
with zipfile.ZipFile(buf, 'w', zipfile.ZIP_DEFLATED) as z:
    z.writestr('XmKnowledge.xml', index % '')
    z.writestr('databus/gc01', zbp[0])
    z.writestr('databus/cost01', zbp[1])
os.makedirs('multi/tb/databus', exist_ok=True)
open('multi/zb.bdcqd', 'wb').write(buf.getvalue())
tbp = parts('TB', units, zj={'01': '81792.50', '02': None})
write('multi/tb/ZBDJInfo.XML', index % ' Encode="none"')
write('multi/tb/databus/gc01', tbp[0])
write('multi/tb/databus/cost01', tbp[1])
