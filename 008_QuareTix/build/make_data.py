#!/usr/bin/env python3
"""Makes the program's generated data files from the plain files of the part (run by the build):

  make_data.py <part folder> <output folder>

- <output>/Db_Configuration.zip: Db_Configuration/*.xml (features, constraints), encrypted with the
  password MibeRen.ZipPW() returns (traditional PKWARE encryption, which DotNetZip reads).
- <output>/Setup/General/DefaultValues.WBPro: the new-project template of the regional template
  General (the folders under Setup are the templates the program offers), a project zip of
  Setup/General/DefaultValues/*; Projekt.wbproj is also stored as Anlage.wbproj (the name the
  user's defaults are read under) and Dach0.aur as the first module area's roof.
- <output>/Meteo/10178_Berlin_1981_2010.wbv: the default weather file (the .wbv format of
  QuareTix.Common's WBVFileWriter), a synthetic year for Berlin's position: hourly irradiation from a
  clear-sky model of the sun's path scaled to a yearly sum of about 1000 kWh/m2, temperature and
  humidity as yearly and daily waves, a steady wind.
"""
import math, os, sys, zipfile, zlib, struct

ZIP_PASSWORD = b"ZIP_PASSWORD_PLACEHOLDER"


def crc_update(crc, byte):
    return zlib.crc32(bytes([byte]), crc ^ 0xFFFFFFFF) ^ 0xFFFFFFFF


class ZipCrypto:
    def __init__(self, password):
        self.k = [0x12345678, 0x23456789, 0x34567890]
        for b in password:
            self.update(b)

    def update(self, b):
        k = self.k
        k[0] = crc_update(k[0], b)
        k[1] = (k[1] + (k[0] & 0xFF)) & 0xFFFFFFFF
        k[1] = (k[1] * 134775813 + 1) & 0xFFFFFFFF
        k[2] = crc_update(k[2], (k[1] >> 24) & 0xFF)

    def encrypt(self, data):
        out = bytearray()
        for b in data:
            t = (self.k[2] | 2) & 0xFFFF
            c = b ^ (((t * (t ^ 1)) >> 8) & 0xFF)
            self.update(b)
            out.append(c)
        return bytes(out)


def write_encrypted_zip(path, files, password):
    """files: list of (name, bytes). Stored (uncompressed) entries with PKWARE encryption."""
    dos_time, dos_date = 0, (1 << 5) | 1 | ((2020 - 1980) << 9)
    out, central = bytearray(), bytearray()
    for name, data in files:
        crc = zlib.crc32(data) & 0xFFFFFFFF
        header = bytes(11) + bytes([(crc >> 24) & 0xFF])  # last byte: check byte (CRC high byte)
        enc = ZipCrypto(password).encrypt(header + data)
        fname = name.encode()
        offset = len(out)
        out += struct.pack('<IHHHHHIIIHH', 0x04034b50, 20, 1, 0, dos_time, dos_date, crc, len(enc), len(data), len(fname), 0) + fname + enc
        central += struct.pack('<IHHHHHHIIIHHHHHII', 0x02014b50, 20, 20, 1, 0, dos_time, dos_date, crc, len(enc), len(data),
                               len(fname), 0, 0, 0, 0, 0, offset) + fname
    cd_offset = len(out)
    out += central + struct.pack('<IHHHHIIH', 0x06054b50, 0, 0, len(files), len(files), len(central), cd_offset, 0)
    with open(path, 'wb') as f:
        f.write(out)


def read(path):
    with open(path, 'rb') as f:
        return f.read()


def main(part, output):
    conf = os.path.join(part, 'Db_Configuration')
    write_encrypted_zip(os.path.join(output, 'Db_Configuration.zip'),
                        [(n, read(os.path.join(conf, n))) for n in sorted(os.listdir(conf))], ZIP_PASSWORD)

    template = os.path.join(part, 'Setup', 'General', 'DefaultValues')
    target = os.path.join(output, 'Setup', 'General', 'DefaultValues.WBPro')
    os.makedirs(os.path.dirname(target), exist_ok=True)
    with zipfile.ZipFile(target, 'w', zipfile.ZIP_DEFLATED) as z:
        for n in sorted(os.listdir(template)):
            z.write(os.path.join(template, n), n)
        z.write(os.path.join(template, 'Projekt.wbproj'), 'Anlage.wbproj')

    write_weather(os.path.join(output, 'Meteo', '10178_Berlin_1981_2010.wbv'))


def write_weather(path):
    lat, lon, tzone = 52.52, 13.41, 1.0
    rows = []
    for h in range(8760):
        day, hour = h // 24 + 1, h % 24 + 0.5
        decl = math.radians(23.45) * math.sin(2 * math.pi * (284 + day) / 365.0)
        solar_time = hour + (lon - 15.0 * tzone) / 15.0
        omega = math.radians(15.0 * (solar_time - 12.0))
        phi = math.radians(lat)
        sin_alt = math.sin(phi) * math.sin(decl) + math.cos(phi) * math.cos(decl) * math.cos(omega)
        clear_sky = 1100.0 * sin_alt * 0.7 ** (1.0 / sin_alt) if sin_alt > 0.02 else 0.0
        rows.append([clear_sky,
                     9.5 - 9.5 * math.cos(2 * math.pi * (day - 20) / 365.0) + 4.0 * math.sin(2 * math.pi * (hour - 9.0) / 24.0),
                     3.5,
                     78.0 - 12.0 * math.sin(2 * math.pi * (hour - 9.0) / 24.0)])
    scale = 1000000.0 / sum(r[0] for r in rows)
    for r in rows:
        r[0] *= scale
    header = [("Version", "1"), ("Name", "Berlin"), ("PCode", "10178"), ("Country", "DEU"), ("Bundesland", "Berlin"),
              ("DSource", "synthetic clear-sky year"), ("Lat", "52.52"), ("Lon", "-13.41"), ("Alt", "34"), ("TZone", "-1"),
              ("Ztznint", "1"), ("Inhalt", "G;T;F;H"), ("Kennung", "10178_Berlin_1981_2010"), ("NMin", "1"), ("NMax", "8760"),
              ("ZeitraumVon", "1981-01-01"), ("ZeitraumBis", "2010-12-31"),
              ("Tm", "%.1f" % (sum(r[1] for r in rows) / 8760.0)), ("Gm", "%.1f" % (sum(r[0] for r in rows) / 1000.0))]
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, 'w', encoding='utf-8', newline='\r\n') as f:
        for k, v in header:
            f.write("%s=%s\n" % (k, v))
        f.write("\n")
        for g, t, w, rh in rows:
            f.write("%.0f;%.1f;%.1f;%.0f\n" % (g, t, w, rh))


if __name__ == '__main__':
    main(sys.argv[1], sys.argv[2])
