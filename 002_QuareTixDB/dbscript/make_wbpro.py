#!/usr/bin/env python3
"""Makes the product database WBPro.sdf that the program copies to the user's folder on its first
start (008_QuareTix/config/DB/WBPro.sdf).

The SQL Server Compact stand-in (stubs/SqlServerCe) keeps the database in a SQLite file, so the
file is made with python3's sqlite3: the tables come from the storage model of the EF model
(005_QuareTix/Model/Model.DB.PVDB3.ssdl), the rows are the ones below. Values are stored the way
Mono.Data.Sqlite reads them back: Guid = 16-byte blob in .NET ToByteArray order, DateTime = text
'yyyy-MM-dd HH:mm:ss.fff', bool = integer 0/1, double = REAL. Text columns compare ignoring case
(COLLATE NOCASE), as SQL Server Compact does.

usage: make_wbpro.py [output file]   (default: 008_QuareTix/config/DB/WBPro.sdf of this checkout)
"""
import os
import sqlite3
import sys
import uuid
import xml.etree.ElementTree as ET

ROOT = os.path.abspath(os.path.join(os.path.dirname(__file__), '..', '..'))
SSDL = os.path.join(ROOT, '005_QuareTix', 'Model', 'Model.DB.PVDB3.ssdl')
OUT = sys.argv[1] if len(sys.argv) > 1 else os.path.join(ROOT, '008_QuareTix', 'config', 'DB', 'WBPro.sdf')

# ---------------------------------------------------------------------------------------------
# Fixed IDs the program names (QuareTix.Contracts.Infrastructure.DBProductTypeInfo,
# QuareTix.Common.DBQuareTixDefaults / PVCellTypNames / Battery…Names, 003's services, 008's tariff
# models); the other rows get stable IDs made from their names.


def gid(key):
    return str(uuid.uuid5(uuid.NAMESPACE_URL, 'wbpro:' + key))


PT_MODULE = '441CCD2F-407E-4508-829E-5C88B57C7685'
PT_INVERTER = 'E49CFC57-2127-4142-94C5-142D554DF494'
PT_BATTERY_INVERTER = '73756A42-891A-4631-8F1A-F9567BE721CE'
PT_BATTERY = '24D51568-8DAC-4897-9376-67E2F05E278F'
PT_GENERATOR = 'b23d3c04-0ec7-48b1-8e3d-5b6161f8e22a'
CEC_CERTIFICATE = '92717950-BCD7-4C1C-970B-FAC2AF063635'

DEFAULT_COMPANY = '5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a01'
DEFAULT_MODULE = '5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a02'
DEFAULT_INVERTER = '5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a03'
DEFAULT_BATTERY_INVERTER = '5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a04'
DEFAULT_BATTERY = '5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a05'
DEFAULT_GENERATOR = '5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a06'
DEFAULT_PRODUCTION_TARIFF = '1e03d6c9-e9aa-4022-b38b-59fec8a88ef7'
DEFAULT_DEMAND_TARIFF = '5b0b7b0e-3c39-4a35-9d3a-0c6a8e0f1a07'

GERMANY = 'A1ADB1F0-202A-4D09-B76B-8378D87F0005'
BERLIN = '2B20D927-DDBD-49BA-9DF4-6E9FFD9CDF12'
RWE = '12105E59-C423-46E3-B45C-857A1FA9B522'
FEED_IN_UTILITY = 'ef627adf-3c6b-e211-8cf7-001c25026408'

MONO = 'a497419e-748c-4212-ba77-5aee9de56cc8'
POLY = 'ab449a45-6014-426b-8061-fdc7b4975108'
CDTE = 'f6ffa1e2-dd61-4666-abc9-3b15b6a284bb'

LEAD_ACID = 'F561EA74-ED96-4FB7-991A-1C5A4FE8BD81'
SOLAR_BATTERY = '20152C64-D038-4B08-BC0C-DF52CFBB0D5E'
STATIONARY = '6E78A196-7315-4031-8AD0-AAC744D24101'
VENTED = 'EC1C73FB-9BF4-4AB0-A998-2C40A31B473E'
SEALED_AGM = '9752F11A-50B9-4B5B-BC62-393A0FC9CFFC'
GRID_PLATE = 'BF57EC89-1C4C-4CF1-9A0B-B4C405A6E9C4'
TUBULAR_PLATE = '12A671F1-004B-49B2-9895-058B06D612FE'
NORM_DIN_40736 = '6c1f4c1e-2f0a-4b7e-9a53-0d1e2b3c4d01'

DIESEL = gid('fuel/diesel')
PETROL = gid('fuel/petrol')

CATALOGUE_DATE = '2013-05-15 10:00:00.000'
rows = {}  # table -> list of dicts


def add(table, **values):
    rows.setdefault(table, []).append(values)
    return values.get('ID')


# --- database version 3.5 ----------------------------------------------------------------------
add('DBVersion', ID=gid('dbversion'), Version=3, MinorVersion=5, UpdatedAt='2013-06-01 12:00:00.000')

# --- product types -----------------------------------------------------------------------------
for pid, name1, name in [(PT_MODULE, 'PV-Module', 'PV modules'), (PT_INVERTER, 'Wechselrichter', 'Inverters'),
                         (PT_BATTERY_INVERTER, 'Batteriewechselrichter', 'Battery inverters'),
                         (PT_BATTERY, 'Batterien', 'Batteries'), (PT_GENERATOR, 'Generatoren', 'Generators')]:
    add('ProductTypes', ID=pid, Name1=name1, Name=name, UpdatedAt=CATALOGUE_DATE)

# --- cell types, in the order of the old cell type numbers (PVCellTypNames) ---------------------
for position, (cid, name) in enumerate([
        (MONO, 'Mono-kristallin'), (POLY, 'Multi-kristallin'),
        ('110066ac-338f-42fa-99c6-cfba6b138364', '1-faser-a-Si'), ('898d5b94-14b4-47e7-9f84-0504e63d3f64', '2-faser-a-Si'),
        ('d9b11bb3-2a6c-49fe-8e7a-61ea134cdb86', 'CIS'), (CDTE, 'CdTe'),
        ('03c99ac6-e941-4fcf-a99d-cb4bcdbbf0ef', 'SANYO-Serie'), ('ce64fa32-26c4-4b27-8783-645db0048aea', 'Argus-BP'),
        ('934dedb7-87ee-44c3-8980-0e94a34f72ea', 'IBC1000'), ('af5ff071-1fbd-4e8f-978a-ff72ce290954', '145M12'),
        ('9b2612ae-178f-4268-a554-9cfcec1f19c8', '145M10'), ('77f3e878-839b-4a42-9954-d1f41f70f2be', '156M0'),
        ('a68f3374-cc60-4ee3-a2d4-785e20ec31f0', '156P0')]):
    add('PV_CellTypes', ID=cid, CellType=name, Position=position, UpdatedAt=CATALOGUE_DATE)

# --- countries, states, utilities ----------------------------------------------------------------
COUNTRIES = [(GERMANY, 'Germany', 'DEU', 'DE'), (gid('country/AUT'), 'Austria', 'AUT', 'AT'),
             (gid('country/CHE'), 'Switzerland', 'CHE', 'CH'), (gid('country/FRA'), 'France', 'FRA', 'FR'),
             (gid('country/ITA'), 'Italy', 'ITA', 'IT'), (gid('country/ESP'), 'Spain', 'ESP', 'ES'),
             (gid('country/GBR'), 'United Kingdom', 'GBR', 'GB'), (gid('country/USA'), 'USA', 'USA', 'US')]
for cid, name, iso3, iso2 in COUNTRIES:
    add('Countries', ID=cid, Name=name, UpdatedAt=CATALOGUE_DATE, IsoCode=iso3, IsoCode2=iso2)


def state(sid, country, name):
    return add('States', ID=sid, CountryID=country, Name=name, CreatedBy='admin', CreatedAt=CATALOGUE_DATE,
               UpdatedBy='admin', UpdatedAt=CATALOGUE_DATE, IsAvailable=True, IsUserDefined=False)


state(BERLIN, GERMANY, 'Berlin')
for name in ['Bayern', 'Baden-Württemberg', 'Nordrhein-Westfalen', 'Hamburg', 'Sachsen']:
    state(gid('state/DE/' + name), GERMANY, name)
for name in ['Wien', 'Tirol']:
    state(gid('state/AT/' + name), COUNTRIES[1][0], name)
state(gid('state/US/California'), COUNTRIES[7][0], 'California')


def utility(uid, country, name):
    return add('UtilityCompanies', ID=uid, CountryID=country, Name=name, CreatedBy='admin', CreatedAt=CATALOGUE_DATE,
               UpdatedBy='admin', UpdatedAt=CATALOGUE_DATE, IsAvailable=True, IsUserDefined=False)


utility(RWE, GERMANY, 'RWE Vertrieb AG')
utility(FEED_IN_UTILITY, GERMANY, 'Netzbetreiber')
utility(gid('utility/vattenfall'), GERMANY, 'Vattenfall Europe Sales GmbH')

# --- tariffs: a demand tariff and the default feed-in tariff, with their range values -------------


def tariff(tid, name, is_demand, **values):
    add('Tariffs', ID=tid, CountryID=GERMANY, StateID=BERLIN, City='Berlin', CreatedBy='admin', CreatedAt=CATALOGUE_DATE,
        UpdatedBy='admin', UpdatedAt=CATALOGUE_DATE, IsAvailable=True, IsUserDefined=False, TypeOfCustomer=0,
        Name=name, IsDemandTariff=is_demand, ValidFrom='2013-01-01 00:00:00.000', **values)


def concept(tid, number, unit, ranges):
    cid = gid('concept/%s/%d' % (tid, number))
    add('TariffConcepts', ID=cid, TariffID=tid, Concept=number, TariffUnit=unit)
    for key, rng, value in ranges:
        add('TariffRangeValues', ID=gid('range/%s/%s/%s' % (cid, key, rng)), ConceptID=cid, Key=key, Range=rng, Value=value)


# Demand tariff (DemandTariffConcept: 0 base tariff per month, 1 demand tariff, 2 energy tariff per kWh).
tariff(DEFAULT_DEMAND_TARIFF, 'Berlin Haushalt', True, UtilityCompanyID=RWE, Zoning=False)
concept(DEFAULT_DEMAND_TARIFF, 0, 'Month', [(0.0, 0.0, 7.95)])
concept(DEFAULT_DEMAND_TARIFF, 1, 'Month', [(0.0, 0.0, 0.0)])
concept(DEFAULT_DEMAND_TARIFF, 2, 'Year', [(0.0, 0.0, 0.2891)])

# Feed-in tariff of a roof system (ProductionTariffConcept: 0 feed-in per kWh with the lower bound of
# the size tier in kW as Key; 1 own consumption, Range = the share of own consumption in percent).
tariff(DEFAULT_PRODUCTION_TARIFF, 'Eingespeiste Energie', False, UtilityCompanyID=FEED_IN_UTILITY,
       InstallationType='Dachanlage', PayoutDuration=20, Zoning=True)
concept(DEFAULT_PRODUCTION_TARIFF, 0, 'Year', [(0.0, 0.0, 0.2874), (30.0, 0.0, 0.2733), (100.0, 0.0, 0.2586), (1000.0, 0.0, 0.2155)])
concept(DEFAULT_PRODUCTION_TARIFF, 1, 'Year', [(0.0, 30.0, 0.1236), (0.0, 100.0, 0.1674), (30.0, 30.0, 0.1095),
                                             (30.0, 100.0, 0.1533), (100.0, 30.0, 0.0648), (100.0, 100.0, 0.1086)])

# --- companies ---------------------------------------------------------------------------------
COMPANIES = {}


def company(key, name, website, cid=None):
    COMPANIES[key] = cid or gid('company/' + key)
    add('Companies', ID=COMPANIES[key], IsUserDefined=False, Version=1, Name=name, Description=None,
        UpdatedAt=CATALOGUE_DATE, CreatedAt=CATALOGUE_DATE, ShortName=key, Webseite=website, UpdatedBy='admin', CreatedBy='admin')


company('Standard', 'Standard', None, DEFAULT_COMPANY)
company('SolarWorld', 'SolarWorld AG', 'www.solarworld.de')
company('Q-Cells', 'Q-Cells SE', 'www.q-cells.com')
company('Yingli', 'Yingli Green Energy', 'www.yinglisolar.com')
company('FirstSolar', 'First Solar', 'www.firstsolar.com')
company('SMA', 'SMA Solar Technology AG', 'www.sma.de')
company('Fronius', 'Fronius International GmbH', 'www.fronius.com')
company('KACO', 'KACO new energy GmbH', 'www.kaco-newenergy.de')
company('Studer', 'Studer Innotec SA', 'www.studer-innotec.com')
company('Hoppecke', 'HOPPECKE Batterien GmbH & Co. KG', 'www.hoppecke.com')
company('BAE', 'BAE Batterien GmbH', 'www.bae-berlin.de')
company('Honda', 'Honda Motor Europe', 'www.honda.de')
company('FischerPanda', 'Fischer Panda GmbH', 'www.fischerpanda.de')

# --- certificates ------------------------------------------------------------------------------
CERTS = {'CEC': CEC_CERTIFICATE, 'IEC 61215': gid('cert/IEC61215'), 'IEC 61730': gid('cert/IEC61730'),
         'UL 1703': gid('cert/UL1703')}
for name, cid in CERTS.items():
    add('Certificates', ID=cid, Description=name)

# --- products ----------------------------------------------------------------------------------


def product(pid, table, company_key, product_type, name, updated=CATALOGUE_DATE, certs=(), **values):
    add('Products', ID=pid, CompanyID=COMPANIES[company_key], ProductTypeID=product_type, Version=1, Name=name,
        CreatedBy='admin', CreatedAt=updated, UpdatedBy='admin', UpdatedAt=updated, IsUserDefined=False,
        ShortName=name, Discontinued=False, IsCorrupted=False, Graphic=None, Description=None)
    add(table, ID=pid, **values)
    for cert in certs:
        add('ProductCertificates', ID=gid('pc/%s/%s' % (pid, cert)), ProductID=pid, CertificateID=CERTS[cert], UpdatedAt=updated)
    return pid


def module(pid, company_key, name, cell, p, voc, isc, vmpp, impp, height, width, weight, cells, updated=CATALOGUE_DATE, certs=()):
    # Low-irradiance point (G2 = 200 W/m²), temperature coefficients in mV/K and mA/K, fractions
    # for efficiency, absorption, emission, the incidence-angle coefficient b0 (IAM: Reflektion's
    # WinkelK in 1 - b0 (1/cos θ - 1)) and power coefficient per K.
    return product(pid, 'Products_PVModules', company_key, PT_MODULE, name, updated, certs,
                   CellTypeID=cell, SpecifiedOutputPower=p, ModuleEfficiency=round(p / (height * width / 1e6) / 1000, 4),
                   Height=height, Width=width, DepthOfPanel=46.0 if cell != CDTE else 6.8, WidthOfFrame=35.0 if cell != CDTE else 0.0,
                   ShortCircuitCurrent=isc, OpenCircuitVoltage=voc, VoltageCoefficient=round(-0.0032 * voc * 1000, 1),
                   CurrentCoefficient=round(0.0004 * isc * 1000, 2), MPP_Voltage=vmpp, MPP_Current=impp, MaxSysVoltage=1000.0,
                   AlphaAbsorption=0.7, EpsilonEmisson=0.85, Weight=weight, ModCap=11.0, IAM=0.05, OutputpowerCoefficient=-0.0043,
                   Uoc2=round(voc * 0.94, 1), Isc2=round(isc * 0.2, 2), Umpp2=round(vmpp * 0.96, 1), Impp2=round(impp * 0.2, 2), G2=200.0,
                   StandardPartLoadOperation=True, NegTolerance=0.0, PosTolerance=3.0, OnlyTransformerInverter=False,
                   IncreaseU0=0.0, CellCount=cells, DiodeCount=3, StandardCellConnection=True,
                   Framed=cell != CDTE, HorizontalMounting=False, RedEff200=3.0)


module(DEFAULT_MODULE, 'Standard', 'Standardmodul 250 W poly', POLY, 250.0, 37.6, 8.81, 30.5, 8.20, 1650.0, 992.0, 19.0, 60)
module(gid('pv/sw250'), 'SolarWorld', 'Sunmodule SW 250 poly', POLY, 250.0, 37.8, 8.28, 31.1, 8.05, 1675.0, 1001.0, 21.2, 60, certs=('IEC 61215', 'IEC 61730'))
module(gid('pv/sw250mono'), 'SolarWorld', 'Sunmodule Plus SW 250 mono', MONO, 250.0, 37.8, 8.44, 31.1, 8.05, 1675.0, 1001.0, 21.2, 60, certs=('IEC 61215',))
module(gid('pv/qpro'), 'Q-Cells', 'Q.PRO-G3 250', POLY, 250.0, 37.8, 8.75, 30.6, 8.18, 1670.0, 1000.0, 19.0, 60, certs=('IEC 61215', 'IEC 61730'))
module(gid('pv/yl250'), 'Yingli', 'YL250P-29b', POLY, 250.0, 37.6, 8.92, 29.8, 8.39, 1650.0, 990.0, 18.5, 60, certs=('IEC 61215', 'UL 1703'))
module(gid('pv/fs385'), 'FirstSolar', 'FS-385', CDTE, 85.0, 60.8, 1.98, 46.6, 1.82, 1200.0, 600.0, 12.0, 154, certs=('IEC 61215',))


def mpp(pid, position, umin, umax, imax, pmax):
    add('InvMpp', ID=gid('mpp/%s/%d' % (pid, position)), ProductID=pid, MaxCurrentPerMPP_Tracker=imax,
        MaxPowerPerMPP_Tracker=pmax, U_MPP_Min=umin, U_MPP_Max=umax, Postion=position)


def inverter(pid, company_key, name, pdc, pac, vmax, imax, vnom, eta_eu, eta_max, phases, trackers, umin, umax, transformer, certs=()):
    product(pid, 'Products_PVInvGridConns', company_key, PT_INVERTER, name, certs=certs,
            DC_PowerRating=pdc, MaxDC_Power=round(pdc * 1.05), AC_PowerRating=pac, MaxAC_Power=pac, FeedInFrom=round(pac * 0.004 / 1000, 4),
            StandbyConsumption=0.0005, NightConsumption=0.00025, MatchingEtaMPP20=0.995, MatchingEtaMPP100=0.999, MaxInputVoltageDC=vmax,
            MaxCurrentDC=imax, NominalVoltageDC=vnom, EtaEU=eta_eu, EtaCEC=round(eta_eu + 0.3, 1), NumberOfPhases=phases,
            WithTransformer=transformer, ChangeOfEtaDependentOnVoltage=0.0, DC_InputCount=float(trackers * 2),
            MinWireCrossSectionDC=2.5, MaxWireCrossSectionDC=6.0, DC_IsolationSwitch=True, IP_ProtectionClass='IP65',
            MinWireCrossSectionAC=1.5, MaxWireCrossSectionAC=16.0, ParalellOperating=0)
    for position in range(trackers):
        mpp(pid, position, umin, umax, round(imax / trackers, 1), round(pdc * 1.05 / trackers))
    # Efficiency curve: efficiency as a fraction over the load in percent of the rated power.
    for x, factor in [(5, 0.935), (10, 0.965), (20, 0.985), (30, 0.995), (50, 1.0), (100, 0.992)]:
        add('InvEfficiencyPoints', ID=gid('eff/%s/%d' % (pid, x)), ProductID=pid, EtaX=float(x), EtaY=round(eta_max * factor / 100, 4))


inverter(DEFAULT_INVERTER, 'Standard', 'Standardwechselrichter 4,6 kW', 4800.0, 4600.0, 750.0, 15.0, 400.0, 96.5, 97.0, 1, 1, 150.0, 600.0, False)
inverter(gid('inv/sb3000'), 'SMA', 'Sunny Boy 3000TL-21', 3200.0, 3000.0, 750.0, 15.0, 400.0, 96.0, 97.0, 1, 2, 175.0, 500.0, False, certs=('CEC',))
inverter(gid('inv/stp10000'), 'SMA', 'Sunny Tripower 10000TL', 10200.0, 10000.0, 1000.0, 33.0, 600.0, 97.7, 98.1, 3, 2, 320.0, 800.0, False, certs=('CEC',))
inverter(gid('inv/igplus50'), 'Fronius', 'Fronius IG Plus 50 V-1', 4260.0, 4000.0, 600.0, 14.0, 370.0, 95.1, 95.6, 1, 1, 230.0, 500.0, True)
inverter(gid('inv/powador4202'), 'KACO', 'Powador 4202', 4400.0, 4000.0, 600.0, 14.3, 350.0, 96.4, 97.0, 1, 1, 200.0, 510.0, False)


def battery_inverter(pid, company_key, name, voltage, power, p30, p60, batt_v, batt_min, batt_max, batt_i):
    product(pid, 'Products_PVInvBidirectionals', company_key, PT_BATTERY_INVERTER, name,
            AC_RatedVoltage=voltage, AC_RatedPower_25C=power, AC_MaxGenCurrent=50.0, Batt_MaxInputVoltage=batt_max,
            Batt_MinInputVoltage=batt_min, Batt_RatedInputVoltage=batt_v, Batt_MaxCurrent=batt_i, Consumption_WithoutLast=25.0,
            Consumption_Standby=4.0, AC_30MinPower=p30, AC_60MinPower=p60, Can1PhaseSystems=True, Can2PhaseSystems=False,
            Can3PhaseSystems=True, MaxNumberParallel1Phase=3, MaxNumberParallel2Phase=0, MaxNumberParallel3Phase=3)
    # Efficiency over the load, both as fractions of 1 (the editor shows them in percent).
    for x, y in [(10, 90.0), (20, 93.5), (30, 95.0), (50, 95.5), (75, 94.8), (100, 93.6)]:
        add('InvBiDirectEfficiencyPoints', ID=gid('bieff/%s/%d' % (pid, x)), ProductID=pid, EtaX=x / 100.0, EtaY=y / 100.0)


battery_inverter(DEFAULT_BATTERY_INVERTER, 'Standard', 'Standard-Batteriewechselrichter 3,3 kW', 230.0, 3300.0, 4400.0, 3800.0, 48.0, 41.0, 63.0, 75.0)
battery_inverter(gid('binv/si44m'), 'SMA', 'Sunny Island 4.4M', 230.0, 3300.0, 4400.0, 3800.0, 48.0, 41.0, 63.0, 75.0)
battery_inverter(gid('binv/xtm4000'), 'Studer', 'Xtender XTM 4000-48', 230.0, 3500.0, 4000.0, 3800.0, 48.0, 38.0, 68.0, 90.0)

for tid, name in [(LEAD_ACID, 'Blei-Säure'), ('524cd592-b45c-4780-89d1-040ae499d25a', 'Ni-Cd')]:
    add('BatteryTypes', ID=tid, Name=name, Position=len(rows.get('BatteryTypes', [])), UpdatedAt=CATALOGUE_DATE)
for tid, name in [('7E4D4F10-36E9-4F4C-BFCC-D37DAFFE783B', 'Autobatterie'), (SOLAR_BATTERY, 'Solarbatterie'), (STATIONARY, 'Stationär')]:
    add('BatteryApplications', ID=tid, Name=name, Position=len(rows.get('BatteryApplications', [])), UpdatedAt=CATALOGUE_DATE)
for tid, name in [(VENTED, 'Geschlossen'), (SEALED_AGM, 'Verschlossen (AGM)')]:
    add('BatteryConstructions', ID=tid, Name=name, Position=len(rows.get('BatteryConstructions', [])), UpdatedAt=CATALOGUE_DATE)
for tid, name in [(GRID_PLATE, 'Gitterplatte'), (TUBULAR_PLATE, 'Panzerplatte')]:
    add('BatteryFenceConstructions', ID=tid, Name=name, Position=len(rows.get('BatteryFenceConstructions', [])), UpdatedAt=CATALOGUE_DATE)
for tid, name in [(NORM_DIN_40736, 'DIN 40736'), ('6c1f4c1e-2f0a-4b7e-9a53-0d1e2b3c4d02', 'DIN 40737'),
                  ('6c1f4c1e-2f0a-4b7e-9a53-0d1e2b3c4d03', 'IEC 60896')]:
    add('BatteryNorms', ID=tid, Name=name, Position=len(rows.get('BatteryNorms', [])), UpdatedAt=CATALOGUE_DATE)


def battery(pid, company_key, name, capacity, voltage, construction, fence, weight, size, cycles):
    product(pid, 'Products_PVBatteries', company_key, PT_BATTERY, name,
            BatteryTypeID=LEAD_ACID, BatteryConstructionID=construction, BatteryApplicationID=SOLAR_BATTERY,
            BatteryNormID=NORM_DIN_40736, BatteryFenceConstructionID=fence,
            RatedCapacity=capacity, ChargeEfficiency=0.9, DischargeEfficiency=0.95, Selfdischarge=3.0, RatedVoltage=voltage,
            InternalResistance=0.25, Length=size[0], Width=size[1], Height=size[2], Weight=weight, HeatCapacity=1000.0,
            EmissionCoefficient=0.9, ConvectionCoefficient=5.0, LifeCycles=cycles, NumberOfCellsSerie=voltage / 2.0,
            NumberOfCellsParallel=1.0)
    # Capacity (Ah) available in a discharge time (h): C100, C10, C5, C1 and half an hour. The time is
    # stored in Current, one of the times of BatterieTranslation.CapacityTimeDict, as 003's editor needs.
    for hours, share in [(100, 1.0), (10, 0.81), (5, 0.72), (1, 0.47), (0.5, 0.38)]:
        current = float(hours)
        add('BatterieCapacityCurrentPoints', ID=gid('cap/%s/%s' % (pid, hours)), ProductID=pid, Current=current,
            Capacity=round(capacity * share, 1))


battery(DEFAULT_BATTERY, 'Standard', 'Standardbatterie 2 V 500 Ah', 500.0, 2.0, VENTED, TUBULAR_PLATE, 38.0, (145.0, 206.0, 471.0), 3000.0)
battery(gid('bat/opzs1500'), 'Hoppecke', 'OPzS solar.power 1500', 1500.0, 2.0, VENTED, TUBULAR_PLATE, 104.0, (215.0, 277.0, 710.0), 3000.0)
battery(gid('bat/securapvs'), 'BAE', 'Secura PVS Solar 6 PVS 420', 420.0, 2.0, VENTED, TUBULAR_PLATE, 31.0, (145.0, 206.0, 471.0), 2500.0)
battery(gid('bat/agm12'), 'BAE', 'Secura Block SOLAR 12 V 100', 100.0, 12.0, SEALED_AGM, GRID_PLATE, 31.0, (330.0, 171.0, 220.0), 800.0)

add('PrimaryEnergyUnits', ID=gid('peu/l'), Name='l', UpdatedAt=CATALOGUE_DATE)
add('PrimaryEnergyUnits', ID=gid('peu/kg'), Name='kg', UpdatedAt=CATALOGUE_DATE)
for fid, name, unit, position in [(DIESEL, 'Diesel', 'l', 0), (PETROL, 'Benzin', 'l', 1), (gid('fuel/lpg'), 'Flüssiggas', 'kg', 2)]:
    add('Fuels', ID=fid, PrimaryEnergyUnitsID=gid('peu/' + unit), Name=name, UpdatedAt=CATALOGUE_DATE,
        CreatedAt=CATALOGUE_DATE, Position=position, IsUserDefined=False, UpdatedBy='admin', CreatedBy='admin')


def generator(pid, company_key, name, fuel, power, max_power, phases, consumption_full):
    product(pid, 'Products_Generators', company_key, PT_GENERATOR, name, FuelID=fuel,
            AC_RatedVoltage=230.0 if phases == 1 else 400.0, AC_RatedPower=power, AC_MaxPower=max_power,
            AC_RatedCurrent=round(power / (230.0 if phases == 1 else 400.0 * 1.732), 1), NumberOfPhases=phases)
    # Fuel consumption (l/h) over the load in percent.
    for load, share in [(25, 0.4), (50, 0.58), (75, 0.78), (100, 1.0)]:
        add('GeneratorFuelConsumptions', ID=gid('gfc/%s/%d' % (pid, load)), ProductID=pid, Proz=float(load),
            FuelAmount=round(consumption_full * share, 2))


generator(DEFAULT_GENERATOR, 'Standard', 'Standardgenerator Diesel 6 kW', DIESEL, 6000.0, 6500.0, 1, 2.1)
generator(gid('gen/eu30is'), 'Honda', 'EU 30is', PETROL, 2800.0, 3000.0, 1, 1.8)
generator(gid('gen/panda8000i'), 'FischerPanda', 'Panda 8000i PMS', DIESEL, 6400.0, 7000.0, 1, 2.3)

# ---------------------------------------------------------------------------------------------
# Tables from the storage model, rows converted by store type.

NS = {'s': 'http://schemas.microsoft.com/ado/2009/02/edm/ssdl'}
SQL_TYPES = {'uniqueidentifier': 'uniqueidentifier', 'nvarchar': 'nvarchar', 'datetime': 'datetime', 'bit': 'bit',
             'int': 'int', 'float': 'float', 'blob': 'blob'}


def to_store(store_type, value):
    if value is None:
        return None
    if store_type == 'uniqueidentifier':
        return uuid.UUID(value).bytes_le
    if store_type == 'bit':
        return 1 if value else 0
    if store_type == 'float':
        return float(value)
    if store_type == 'int':
        return int(value)
    return value


def main():
    schema = ET.parse(SSDL).getroot()
    tables = {}
    for entity in schema.findall('s:EntityType', NS):
        tables[entity.get('Name')] = [(p.get('Name'), p.get('Type'), p.get('Nullable') != 'false')
                                      for p in entity.findall('s:Property', NS)]
    foreign_keys = {}
    for association in schema.findall('s:Association', NS):
        constraint = association.find('s:ReferentialConstraint', NS)
        principal = constraint.find('s:Principal', NS)
        dependent = constraint.find('s:Dependent', NS)
        ends = {e.get('Role'): e.get('Type').split('.')[-1] for e in association.findall('s:End', NS)}
        foreign_keys.setdefault(ends[dependent.get('Role')], []).append(
            (dependent.find('s:PropertyRef', NS).get('Name'), ends[principal.get('Role')]))

    unknown = set(rows) - set(tables)
    if unknown:
        sys.exit('tables not in the storage model: %s' % sorted(unknown))

    os.makedirs(os.path.dirname(os.path.abspath(OUT)), exist_ok=True)
    if os.path.exists(OUT):
        os.remove(OUT)
    db = sqlite3.connect(OUT)
    for table, columns in sorted(tables.items()):
        lines = ['"%s" %s%s%s%s' % (name, SQL_TYPES[store_type], ' NOT NULL' if not nullable else '',
                                    ' COLLATE NOCASE' if store_type == 'nvarchar' else '',
                                    ' PRIMARY KEY' if name == 'ID' else '')
                 for name, store_type, nullable in columns]
        lines += ['FOREIGN KEY ("%s") REFERENCES "%s" ("ID")' % fk for fk in foreign_keys.get(table, [])]
        db.execute('CREATE TABLE "%s" (\n  %s\n)' % (table, ',\n  '.join(lines)))
        types = {name: store_type for name, store_type, _ in columns}
        for row in rows.get(table, []):
            missing = set(row) - set(types)
            if missing:
                sys.exit('%s has no columns %s' % (table, sorted(missing)))
            names = list(row)
            db.execute('INSERT INTO "%s" (%s) VALUES (%s)' % (table, ', '.join('"%s"' % n for n in names), ', '.join('?' * len(names))),
                       [to_store(types[n], row[n]) for n in names])
    db.commit()
    db.execute('VACUUM')
    db.close()
    print('%s: %d tables, %d rows' % (OUT, len(tables), sum(len(r) for r in rows.values())))


if __name__ == '__main__':
    main()
