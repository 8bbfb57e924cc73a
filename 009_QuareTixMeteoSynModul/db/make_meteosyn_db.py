#!/usr/bin/env python3
"""Makes db/meteosyn.sdf, MeteoSyn's station database: a SQLite file (NHibernate reads it through
Mono.Data.Sqlite, see hibernate.cfg.xml) with the tables NHibernate maps (src/Mappings): a few weather
stations in a few countries, the countries with their names and bounding boxes, the version.
    python3 009_QuareTixMeteoSynModul/db/make_meteosyn_db.py
"""
import os
import sqlite3
import uuid

HERE = os.path.dirname(os.path.abspath(__file__))
DB = os.path.join(HERE, "meteosyn.sdf")

# iso2, iso3, deu, eng, fra, ita, esp, pol, west, east, north, south
COUNTRIES = [
    ("DE", "DEU", "Deutschland", "Germany", "Allemagne", "Germania", "Alemania", "Niemcy", 5.87, 15.04, 55.06, 47.27),
    ("AT", "AUT", "Österreich", "Austria", "Autriche", "Austria", "Austria", "Austria", 9.53, 17.16, 49.02, 46.37),
    ("CH", "CHE", "Schweiz", "Switzerland", "Suisse", "Svizzera", "Suiza", "Szwajcaria", 5.96, 10.49, 47.81, 45.82),
    ("FR", "FRA", "Frankreich", "France", "France", "Francia", "Francia", "Francja", -5.14, 9.56, 51.09, 41.33),
    ("IT", "ITA", "Italien", "Italy", "Italie", "Italia", "Italia", "Włochy", 6.63, 18.52, 47.09, 35.49),
    ("ES", "ESP", "Spanien", "Spain", "Espagne", "Spagna", "España", "Hiszpania", -9.30, 4.33, 43.79, 36.00),
    ("PL", "POL", "Polen", "Poland", "Pologne", "Polonia", "Polonia", "Polska", 14.12, 24.15, 54.84, 49.00),
    ("NL", "NLD", "Niederlande", "Netherlands", "Pays-Bas", "Paesi Bassi", "Países Bajos", "Holandia", 3.36, 7.23, 53.55, 50.75),
]

# WMO id, name, country, state, lat, lon, alt (m), postal code, yearly irradiation (Wh/m²), mean temperature (°C)
STATIONS = [
    ("10384", "Berlin", "DEU", "Berlin", 52.47, 13.40, 48, "12101", 1000000, 9.6),
    ("10147", "Hamburg", "DEU", "Hamburg", 53.63, 9.99, 11, "22335", 950000, 9.0),
    ("10865", "München", "DEU", "Bayern", 48.16, 11.54, 515, "80636", 1150000, 9.1),
    ("10763", "Nürnberg", "DEU", "Bayern", 49.50, 11.05, 314, "90411", 1080000, 9.2),
    ("10637", "Frankfurt am Main", "DEU", "Hessen", 50.05, 8.60, 112, "60549", 1050000, 10.1),
    ("10738", "Stuttgart", "DEU", "Baden-Württemberg", 48.69, 9.22, 371, "70629", 1100000, 9.5),
    ("10803", "Freiburg", "DEU", "Baden-Württemberg", 48.02, 7.83, 237, "79108", 1130000, 11.0),
    ("10488", "Dresden", "DEU", "Sachsen", 51.13, 13.75, 227, "01109", 1030000, 9.4),
    ("10513", "Köln", "DEU", "Nordrhein-Westfalen", 50.87, 7.16, 92, "51147", 990000, 10.1),
    ("10338", "Hannover", "DEU", "Niedersachsen", 52.46, 9.68, 55, "30855", 980000, 9.3),
    ("11035", "Wien", "AUT", "Wien", 48.25, 16.36, 198, "1190", 1150000, 10.8),
    ("11240", "Graz", "AUT", "Steiermark", 46.99, 15.44, 340, "8073", 1200000, 9.4),
    ("11120", "Innsbruck", "AUT", "Tirol", 47.26, 11.36, 579, "6020", 1200000, 9.0),
    ("11150", "Salzburg", "AUT", "Salzburg", 47.80, 13.00, 430, "5020", 1120000, 9.0),
    ("06660", "Zürich", "CHE", "Zürich", 47.38, 8.57, 556, "8044", 1120000, 9.3),
    ("06631", "Bern", "CHE", "Bern", 46.99, 7.46, 553, "3052", 1150000, 8.8),
    ("06700", "Genève", "CHE", "Genève", 46.25, 6.13, 411, "1217", 1250000, 10.5),
    ("06770", "Lugano", "CHE", "Ticino", 46.00, 8.96, 273, "6900", 1350000, 12.4),
    ("07156", "Paris", "FRA", "Île-de-France", 48.82, 2.34, 75, "75014", 1150000, 12.0),
    ("07480", "Lyon", "FRA", "Auvergne-Rhône-Alpes", 45.73, 4.94, 201, "69500", 1300000, 12.2),
    ("07650", "Marseille", "FRA", "Provence-Alpes-Côte d'Azur", 43.44, 5.23, 5, "13700", 1600000, 14.8),
    ("07190", "Strasbourg", "FRA", "Grand Est", 48.55, 7.64, 150, "67960", 1120000, 10.9),
]


def guid(name):
    # A fixed id per row, stored as .NET stores a Guid (Guid.ToByteArray's order).
    return uuid.uuid5(uuid.NAMESPACE_URL, "meteosyn:" + name).bytes_le


def main():
    if os.path.exists(DB):
        os.remove(DB)
    con = sqlite3.connect(DB)
    con.executescript("""
        CREATE TABLE Country (ID uniqueidentifier NOT NULL PRIMARY KEY, wmo2 nvarchar(2), wmo3 nvarchar(3),
            deu nvarchar(100), eng nvarchar(100), fra nvarchar(100), ita nvarchar(100), esp nvarchar(100), pol nvarchar(100));
        CREATE TABLE Bounding (ID uniqueidentifier NOT NULL PRIMARY KEY, Iso2 nvarchar(2),
            West float, East float, North float, South float);
        CREATE TABLE Location (ID uniqueidentifier NOT NULL PRIMARY KEY, WmoId nvarchar(10), Name nvarchar(100) COLLATE NOCASE,
            Country nvarchar(3), State nvarchar(100), Lat float, Lon float, Alt float, TZone float, PCode nvarchar(10),
            DSource nvarchar(50), TStart int, TEnd int, GStart int, GEnd int, Gm float, Tm float, Fm float, FileName nvarchar(260));
        CREATE TABLE DbVersion (ID uniqueidentifier NOT NULL PRIMARY KEY, Version nvarchar(20), DateApplied datetime, Description nvarchar(200));
    """)
    for c in COUNTRIES:
        con.execute("INSERT INTO Country VALUES (?,?,?,?,?,?,?,?,?)", (guid("country:" + c[0]),) + c[:8])
        con.execute("INSERT INTO Bounding VALUES (?,?,?,?,?,?)", (guid("bounding:" + c[0]), c[0]) + c[8:])
    for s in STATIONS:
        wmo, name, country, state, lat, lon, alt, pcode, gm, tm = s
        # A station's weather file is made on first use (MeteoSynModul.CreateWMOFile), so FileName is empty.
        con.execute("INSERT INTO Location VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    (guid("station:" + wmo), wmo, name, country, state, lat, lon, alt, 1.0, pcode, "WMO",
                     0, 0, 0, 0, gm, tm, 0.0, ""))
    con.execute("INSERT INTO DbVersion VALUES (?,?,?,?)", (guid("version:1"), "1.0", "2024-01-01 00:00:00", "stations, countries, boundings"))
    con.commit()
    con.close()


if __name__ == "__main__":
    main()
