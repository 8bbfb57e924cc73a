#!/usr/bin/env python3
# Stands in for the rate-and-finance web service that 006's CPR_Calls posts to through CprProxy
# and WebHelper (webservice.aspx?get=getelectricratelist / ?get=getdetailedresultdataset, form
# posts). It computes each reply from the request and cpr_data.json, on 127.0.0.1 only:
#  - getelectricratelist (zip, residential, snr): the rates of the utilities serving the ZIP code
#    as <ElectricRate> elements; an unknown ZIP gives <ERROR> ZIP_Unknown.
#  - getdetailedresultdataset (xdoc, snr): PV output from the system size (kW), tilt and azimuth
#    sent (sun positions over a year, isotropic sky); with Autarkieaufoderab (percent) the
#    output is moved by that much. Then yearly cash flow over System_Life, IRR, payback and the
#    cost breakdown, in the XML that EconomyNAResultModel.ParseXmlResult reads.
#  - a serial number listed in blocked_serials gets <ERROR> Clientapp_Mismatch_SnrId_And_ClientId.
# Cash flow per year y (1..N), p = rate price, e = escalation, E = output, d = degradation:
#   price_y = p(1+e)^(y-1), E_y = E(1-d)^(y-1), consumption c = sum of Year_i (Is_production=Yes)
#   or bill/p; Utility Savings = c*price_y - max(c-E_y,0)*price_y; O&M Costs (-) = -maintenance;
#   Inverter Replacement every Replacement_Cycle years before N; loan payments (annuity, monthly);
#   REC Incentive/REC Tax; incentives: rebate (year 0), tax credit on cost after rebates (year 1),
#   capacity-based (year 1, only with Incentives=Yes). Year 0: PV System Costs = -(cost - loan).
#   Payback: last year with negative cumulative cash plus the part of the next year needed.
#   python3 stubs/servers/cpr_server.py PORT
import json
import math
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "cpr_data.json")
NO_RESULT = -9999


class ServiceError(Exception):
    def __init__(self, number, message):
        super().__init__(message)
        self.number = number


def load():
    with open(DATA, encoding="utf-8") as f:
        return json.load(f)


def element(name, children):
    return "<%s>%s</%s>" % (name, "".join("<%s>%s</%s>" % (k, escape(str(v)), k)
                                          for k, v in children), name)


def location(data, zip_code):
    if zip_code not in data["zips"]:
        raise ServiceError("ZIP_Unknown", "ZIP code %s is not in the service area" % zip_code)
    return data["zips"][zip_code]


def rates_of(data, zip_code, sector):
    for key in location(data, zip_code)["utilities"]:
        utility = data["utilities"][key]
        for rate in utility["rates"]:
            if rate["sector"] == sector:
                yield key, utility, rate


def electric_rate_list(data, form):
    zip_code = form.get("zip", "").strip()
    sector = "Residential" if form.get("residential", "").lower() == "true" else "Commercial"
    return "<ElectricRateList>%s</ElectricRateList>" % "".join(
        element("ElectricRate", [("Utility", u["name"]), ("UtilityShort", key),
                                 ("Rate", r["name"]), ("RateShort", r["short"]),
                                 ("RateDesciption", r["description"]),
                                 ("MeteringType", r["metering"]),
                                 ("DefaultRate", "Yes" if r["default"] else "No")])
        for key, u, r in rates_of(data, zip_code, sector))


def transposition(data, latitude, tilt, azimuth):
    """Yearly irradiation on the tilted plane / on the horizontal (azimuth 0 = south, west > 0)."""
    phi, beta, gamma = map(math.radians, (latitude, tilt, azimuth))
    kd, rho = data["diffuse_fraction"], data["albedo"]
    horizontal = plane = 0.0
    for day in range(1, 366):
        delta = math.radians(23.45 * math.sin(math.radians(360.0 * (284 + day) / 365)))
        for half_hour in range(48):
            omega = math.radians(15.0 * (half_hour / 2.0 + 0.25 - 12))
            cz = math.sin(phi) * math.sin(delta) + math.cos(phi) * math.cos(delta) * math.cos(omega)
            if cz <= 0.01:
                continue
            sz = math.sqrt(1 - cz * cz)
            ca = (cz * math.sin(phi) - math.sin(delta)) / (sz * math.cos(phi))
            sun_az = math.copysign(math.acos(max(-1.0, min(1.0, ca))), omega)
            dni = 0.7 ** ((1 / cz) ** 0.678)
            ghi = dni * cz
            cos_inc = cz * math.cos(beta) + sz * math.sin(beta) * math.cos(sun_az - gamma)
            horizontal += ghi
            plane += ((1 - kd) * dni * max(cos_inc, 0.0) + kd * ghi * (1 + math.cos(beta)) / 2
                      + rho * ghi * (1 - math.cos(beta)) / 2)
    return plane / horizontal


def pv_output(data, loc, kw, tilt, azimuth):
    ratio = transposition(data, loc["latitude"], tilt, azimuth)
    return round(kw * loc["irradiation"] * ratio * data["performance_ratio"], 1)


def irr(flows):
    npv = lambda r: sum(f / (1 + r) ** y for y, f in enumerate(flows))
    lo, hi = -0.99, 10.0
    if npv(lo) * npv(hi) > 0:
        return NO_RESULT
    for _ in range(200):
        mid = (lo + hi) / 2
        if npv(lo) * npv(mid) <= 0:
            hi = mid
        else:
            lo = mid
    return (lo + hi) / 2


def payback(totals):
    cumulative = totals[0]
    if cumulative >= 0:
        return 0.0
    for year, flow in enumerate(totals[1:], 1):
        if cumulative + flow >= 0:
            return year - 1 + (-cumulative) / flow
        cumulative += flow
    return NO_RESULT


def financial_analysis(data, form):
    fragment = form.get("xdoc", "")
    if fragment.startswith("<?xml"):
        fragment = fragment[fragment.index("?>") + 2:]
    root = ET.fromstring("<root>%s</root>" % fragment)

    def value(name, default=None):
        node = root.find(".//" + name)
        if node is None or node.text is None:
            if default is None:
                raise ServiceError("Missing_Input", "%s is missing" % name)
            return default
        return node.text.strip()

    num = lambda name, default=None: float(value(name, default))
    zip_code = value("ZIP_code")
    loc = location(data, zip_code)
    sector = value("Member_of_electrical_grid", "Residential")
    rate_short = value("Electric_rate")
    rate = next((r for _, _, r in rates_of(data, zip_code, sector) if r["short"] == rate_short), None)
    if rate is None:
        raise ServiceError("Rate_Unknown", "Rate %s is not offered at ZIP %s" % (rate_short, zip_code))

    kw, tilt, azimuth = num("Leistung_AC"), num("Aufstellwinkel"), num("Azimut")
    output = pv_output(data, loc, kw, tilt, azimuth)
    energy = output * (1 + num("Autarkieaufoderab", "0") / 100)

    cost, life = num("System_Cost_ph"), int(num("System_Life"))
    maintenance = num("Maitainance_Cost_ph", "0")
    replacement, cycle = num("Replacement_Cost_ph", "0"), int(num("Replacement_Cycle", "0"))
    price, escalation = rate["price"], num("Annual_Electricity_Price_Escalation", "0") / 100
    if value("Is_production", "No") == "Yes":
        consumption = sum(float(n.text) for n in root.iter() if n.tag.startswith("Year_"))
    else:
        consumption = num("Elecricity_bill_ph") / price
    tax_rate = data["tax_rates"].get(value("Federal_Tax_Status_Type", "Single"), 0.0)
    optional = value("Incentives", "No") == "Yes"

    # incentives of the location's state; the tax credit is on the cost after rebates
    applies = [inc for inc in data["incentives"] if ("*" in inc["states"] or loc["state"] in inc["states"])
               and (optional or not inc["optional"])]
    amount_of = {"rebate": lambda i: min(i["per_watt"] * kw * 1000, i["max_fraction"] * cost),
                 "capacity": lambda i: i["per_watt"] * kw * 1000}
    rebates = sum(amount_of["rebate"](i) for i in applies if i["kind"] == "rebate")
    amount_of["tax_credit"] = lambda i: i["percent"] / 100 * (cost - rebates)
    details = [(i, amount_of[i["kind"]](i)) for i in applies]
    capacity = sum(a for i, a in details if i["kind"] == "capacity")
    tax_credits = sum(a for i, a in details if i["kind"] == "tax_credit")

    # loan
    loan = annual_payment = 0.0
    loan_years = 0
    if value("Payment_Method", "Cash") != "Cash":
        loan_years = int(num("Loan_amortization"))
        monthly_rate, months = num("Annual_interest_rate") / 100 / 12, loan_years * 12
        annuity = (1 - (1 + monthly_rate) ** -months) / monthly_rate if monthly_rate else months
        if root.find(".//Planed_monthly_payment") is not None:
            loan = min(cost - rebates, num("Planed_monthly_payment") * annuity)
        else:
            loan = (cost - rebates) * num("Percent_going_to_the_load") / 100
        annual_payment = 12 * loan / annuity if months else 0.0

    rec_amount = num("Anticipated_REC_amount", "0")
    rec_life = int(num("Anticipated_REC_life", "0"))
    rec_decline = num("Anticipated_REC_decline_rate", "0")
    rec_taxable = value("Anticipated_REC_is_taxable", "No") == "Yes"

    lines, totals = [], []
    for year in range(life + 1):
        accounts = []  # (type, account, value, extra columns)
        if year == 0:
            accounts.append(("Investment", "PV System Costs", -(cost - loan), {}))
            if rebates:
                accounts.append(("Income", "Incentive", rebates, {}))
        else:
            year_price = price * (1 + escalation) ** (year - 1)
            year_energy = energy * (1 - data["degradation"]) ** (year - 1)
            before = consumption * year_price
            after = max(consumption - year_energy, 0.0) * year_price
            accounts.append(("Expenditure", "Utility Savings", before - after,
                             {"Reading1": before, "Reading2": after}))
            if maintenance:
                accounts.append(("Cost", "O&M Costs (-)", -maintenance, {}))
            if replacement and cycle and year % cycle == 0 and year < life:
                accounts.append(("Cost", "Inverter Replacement", -replacement, {}))
            if year <= loan_years and annual_payment:
                accounts.append(("Cost", "Loan Payment", -annual_payment, {}))
            if year == 1 and capacity:
                accounts.append(("Income", "Incentive", capacity, {}))
            if year == 1 and tax_credits:
                accounts.append(("Income", "Federal Tax Credit", tax_credits, {}))
            if rec_amount and year <= rec_life:
                rec = rec_amount * year_energy * (1 - rec_decline) ** (year - 1)
                accounts.append(("Income", "REC Incentive", rec, {}))
                if rec_taxable:
                    accounts.append(("Cost", "REC Tax", -rec * tax_rate, {}))
        for kind, account, amount, extra in accounts:
            columns = [("Year", year), ("Type", kind), ("Account", account),
                       ("Total", "%.2f" % amount), ("Disc1", "%.2f" % amount)]
            columns += [(k, "%.2f" % v) for k, v in extra.items()]
            lines.append(element("CumCashFlow", columns))
        totals.append(round(sum(round(a[2], 2) for a in accounts), 2))

    cumulative, summary = 0.0, []
    for year, total in enumerate(totals):
        cumulative = round(cumulative + total, 2)
        summary.append(element("DiscCashFlowsSummary", [("Year", year), ("TotalCash", "%.2f" % total),
                                                        ("CumulativeCash", "%.2f" % cumulative)]))
    average_price = sum(price * (1 + escalation) ** y for y in range(life)) / life if life else price
    net_cost = cost - rebates - tax_credits
    breakdown = element("CostBreakdown", [
        ("GrossSystemCost", "%.2f" % cost), ("Rebates", "%.2f" % rebates),
        ("TaxCredits", "%.2f" % tax_credits), ("NetCost", "%.2f" % net_cost),
        ("NetCostLoan", "%.2f" % loan), ("NetCostCash", "%.2f" % (net_cost - loan))])
    detail = "".join(element("NetCostDetail", [
        ("Type", "Credit"), ("Account", inc["account"]), ("Name", inc["name"]),
        ("Total", "%.2f" % amount), ("Adjustment", "0"), ("Www", inc["www"])]) for inc, amount in details)
    economy = element("YearlyEconomy", [("AvgElecRate", "%.4f" % average_price),
                                        ("IRR_c", "%.6g" % irr(totals)), ("Payback", "%.6g" % payback(totals))])
    return "<EconomicResult>%s%s%s%s%s%s</EconomicResult>" % (
        element("PVOutputResult", [("annualOutput", "%.1f" % output)]), economy, breakdown, detail,
        "".join(lines), "".join(summary))


OPERATIONS = {"getelectricratelist": electric_rate_list,
              "getdetailedresultdataset": financial_analysis}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        url = urlsplit(self.path)
        operation = OPERATIONS.get(parse_qs(url.query).get("get", [""])[0].lower())
        if operation is None:
            self.send_error(404)
            return
        length = int(self.headers.get("Content-Length", 0))
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("ascii"),
                                              keep_blank_values=True).items()}
        data = load()
        try:
            if form.get("snr", "") in data["blocked_serials"]:
                raise ServiceError("Clientapp_Mismatch_SnrId_And_ClientId",
                                   "Serial number %s belongs to another client application" % form["snr"])
            reply = operation(data, form)
        except ServiceError as e:
            reply = "<Result>%s</Result>" % element("ERROR", [("Number", e.number), ("Message", str(e))])
        except (ValueError, ET.ParseError) as e:
            reply = "<Result>%s</Result>" % element("ERROR", [("Number", "Invalid_Input"), ("Message", str(e))])
        body = reply.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8081
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
