#!/usr/bin/env python3
"""receiver.py - a stand-in for the GNSS RTK receiver, for running and testing the program
without hardware. Python 3 standard library only.

It makes a pseudo-terminal pair, puts a symlink to the slave end at --link (default
/dev/ttyUSB0, which Mono's SerialPort.GetPortNames lists) and speaks the receiver's protocol on
the master end: binary frames B5 62 class id len(U2 LE) payload CK_A CK_B and NMEA sentences.
It keeps a configuration that sets change and polls return, answers identity/status polls,
sends the periodic messages enabled in CFG-RTKADV autocmd once a second, serves a folder of log
files (FIL-LIST / FIL-DIRC / FIL-DELT) and sends a file by Kermit (Debian's gkermit) on FIL-XMT.
Layouts follow the program's parsers (003 DataStructure.cs, 005 KernelCore.cs, 007 Runner).

Usage: receiver.py [--link /dev/ttyUSB0] [--files DIR] [--no-satr-satb]
Prints "receiver ready on LINK" once listening; removes the link on exit (SIGTERM/SIGINT too).
Run Mono programs that open the link with LD_PRELOAD=stubs/ptyfix/ptyfix.so.
"""
import argparse, datetime, fcntl, math, os, select, shutil, signal, struct, subprocess
import sys, tempfile, termios, threading, time, tty

# ---------------------------------------------------------------- framing helpers
def checksum(body):
    a = b = 0
    for x in body:
        a = (a + x) & 0xFF
        b = (b + a) & 0xFF
    return bytes((a, b))

def frame(cls, mid, payload=b""):
    body = bytes((cls, mid)) + struct.pack("<H", len(payload)) + payload
    return b"\xb5\x62" + body + checksum(body)

def nmea(body):
    x = 0
    for c in body.encode():
        x ^= c
    return ("$%s*%02X\r\n" % (body, x)).encode()

def text(s, n):                      # A[n]: ASCII padded with 00
    return s.encode()[:n].ljust(n, b"\0")

def cstr(b):
    return b.split(b"\0", 1)[0].decode("ascii", "replace")

def ip_rev(addr):                    # "a.b.c.d" -> bytes d c b a (ip4..ip1, as the parsers read)
    return bytes(reversed([int(x) for x in addr.split(".")]))

RUN, STOP, ETH = 0x52554E20, 0x53544F50, 0x54534F80   # U4 LE state codes ("RUN ", "STOP", ethernet)
ACK, NAK = (0x05, 0x01), (0x05, 0x00)
GPS_EPOCH = datetime.datetime(1980, 1, 6, tzinfo=datetime.timezone.utc)
LEAP = 18
AUTOCMD = dict(SOL=0, STATUS=1, VELNED=2, PVT=3, SATR=4, SATB=5, GGA=6, RMC=7, GSA=8, GSV=9,
               PMB=10, PVTHR=11)

# ---------------------------------------------------------------- default configuration
BASE_LAT, BASE_LON, BASE_H = 24.7805123, 120.9960456, 30.0   # degrees, degrees, m (ellipsoid)
GEOID = 20.0                                                  # hMSL = height - GEOID

def rtkadv_default(satr_satb=True):
    bits = ["SOL", "STATUS", "VELNED", "PVT", "GGA", "PVTHR"] + (["SATR", "SATB"] if satr_satb else [])
    autocmd = sum(1 << AUTOCMD[b] for b in bits)
    # ver, update, armode, maskrb(snrrover|snrbase), inrfmt, inbfmt, navsys (GPS SBAS GLO GAL QZSS BDS),
    # dgnssMode, minCNO, fixMode, minElev, baselen, basesig, autocmd, autocycle; update is the
    # index of the Configuration window's rate list (0 = 1 Hz)
    return struct.pack("<BBBBBBHBBBbIIII", 1, 0, 0, 0x03, 0, 0, 0x3F, 3, 35, 6, 10, 0, 0, autocmd, 1)

def rtkio_default():
    iotype = 7 | (6 << 3)            # input NTRIP (7), output caster (6), codes as the form uses them
    return (struct.pack("<BBB3xH", iotype, 0, 0, 2101) + ip_rev("203.0.113.10")
            + text("rover01", 32) + text("rover-pass", 32) + text("RTCM32_MSM", 32))

def rtkpost_default(index, addr, port, user, pswd, mount):
    return (struct.pack("<BBH", 0, index, port) + ip_rev(addr)
            + text(user, 32) + text(pswd, 32) + text(mount, 32))

def default_config(satr_satb=True):
    return {
        "rol": bytes((1, 0, 0, 0)),                                   # rover
        "rtkadv": rtkadv_default(satr_satb),
        "rtkio": rtkio_default(),
        "rtkpost": {0: rtkpost_default(0, "203.0.113.20", 2101, "base01", "base-pass", "BASE_A"),
                    1: rtkpost_default(1, "203.0.113.21", 2102, "base02", "base-pass", "BASE_B")},
        "cfgsvr": struct.pack("<BBH", 1, 0, 0xBEEF) + ip_rev("192.168.1.10"),
        "pwr": RUN,                                                   # CFG-PWR
        "net4g_on": True,                                             # NET-PWR
        "apn": (1, "internet"),                                       # NET-4GREG pdptype, APN
        "base": [BASE_LAT, BASE_LON, BASE_H],                         # MGA-INI-POS(HR)-LLH
        "time_utc": None,
    }

# ---------------------------------------------------------------- identity and status texts
MON_VER_SW, MON_VER_HW = "ROM 2.01 / FW 1.3.7 (stand-in)", "HW-00190000"
MON_VER_EXT = ["PROTVER=27.31", "GNSS1:EXT CORE 1.00 (a1b2c3)", "GNSS2:EXT CORE 1.00 (a1b2c3)",
               "MOD=STANDIN-RTK"]
MON_SYSVER = ["SYS  1.3.7 2024-01-05", "BOOT 0.9.2", "KERNEL 4.14.98", "NET  2.1.0"]
UNIQID = bytes.fromhex("0A1B2C3D4E5F")
MODEL = "STANDIN-RTK-P1"
FOURG_INFO = [("IMEI", "860000000000017"), ("MANU", "STANDIN"), ("MODEL", "EC25-SIM"),
              ("REVS", "EC25EFAR06A01M4G"), ("SIM", "READY"), ("CSQ[rssi,ber]", "20,99"),
              ("NTYPE", "LTE"), ("OPER[md,fm,op,st]", "0,0,STANDIN TELECOM,7"), ("FUNC", "1"),
              ("NMODE", "2")]
# (gnssId, svId, elevation deg, azimuth deg, cno dBHz); gnssId 0 GPS, 2 Galileo, 3 BeiDou, 6 GLONASS
SATS = [(0, 5, 62, 45, 45), (0, 13, 35, 300, 40), (0, 15, 20, 210, 36), (2, 11, 48, 120, 43),
        (2, 36, 25, 80, 38), (3, 19, 70, 180, 46), (3, 27, 15, 330, 33), (6, 8, 40, 260, 39)]
TOTAL_SPACE = 1 << 30


class Receiver:
    def __init__(self, link, files, satr_satb):
        self.link, self.files = link, files
        self.cfg = default_config(satr_satb)
        self.lock = threading.Lock()          # one whole message at a time on the line
        self.paused = threading.Event()       # set while gkermit owns the line
        self.stop = threading.Event()
        self.t0 = time.time()
        self.rx = bytearray()
        self.kermit = None
        self.master, self.slave = os.openpty()
        for fd in (self.master, self.slave):
            tty.setraw(fd)
        attrs = termios.tcgetattr(self.slave)
        attrs[4] = attrs[5] = termios.B115200
        termios.tcsetattr(self.slave, termios.TCSANOW, attrs)
        self._set_blocking(False)
        if os.path.islink(link):
            os.unlink(link)
        elif os.path.exists(link):
            raise SystemExit("%s exists and is not a symlink; not replacing it" % link)
        os.symlink(os.ttyname(self.slave), link)

    # ------------------------------------------------------------ output
    def _set_blocking(self, blocking):
        fl = fcntl.fcntl(self.master, fcntl.F_GETFL)
        fcntl.fcntl(self.master, fcntl.F_SETFL, fl & ~os.O_NONBLOCK if blocking else fl | os.O_NONBLOCK)

    def send(self, *messages):
        """Write each message whole, under the lock. If nobody reads the slave end and its queue
        is full, the stale input is flushed rather than blocking."""
        with self.lock:
            for data in messages:
                view, deadline = memoryview(data), time.time() + 2
                while view:
                    try:
                        view = view[os.write(self.master, view):]
                    except BlockingIOError:
                        if time.time() > deadline:
                            break
                        termios.tcflush(self.slave, termios.TCIFLUSH)
                        select.select([], [self.master], [], 0.05)

    def ack(self, cls, mid, ok=True):
        self.send(frame(*(ACK if ok else NAK), bytes((cls, mid))))

    # ------------------------------------------------------------ navigation model
    def now(self):
        utc = datetime.datetime.now(datetime.timezone.utc)
        gps = (utc - GPS_EPOCH).total_seconds() + LEAP
        week, tow = divmod(gps, 604800)
        return utc, int(week), int(tow * 1000) % 604800000

    def position(self, t):
        """Rover circling 2 m around a point 25 m north-east of the base, one turn in 10 minutes."""
        lat0, lon0, h0 = self.cfg["base"]
        w = 2 * math.pi / 600
        n, e = 25 + 2 * math.sin(w * t), 25 + 2 * math.cos(w * t)
        vn, ve = 2 * w * math.cos(w * t), -2 * w * math.sin(w * t)
        lat = lat0 + n / 111320.0
        lon = lon0 + e / (111320.0 * math.cos(math.radians(lat0)))
        h = h0 + 0.05 * math.sin(w * 3 * t)
        return lat, lon, h, vn, ve, math.hypot(n, e)

    def sat_records(self, t, base=False):
        recs = []
        for k, (gid, sv, el, az, cno) in enumerate(SATS):
            if base and k == 6:
                continue                          # the base sees one satellite fewer
            az = int(az + t / 240.0) % 360
            c = max(0, int(cno + 2 * math.sin(t / 17.0 + k) + (-2 if base else 0)))
            pr = int(abs(math.sin(t / 23.0 + k)) * 15)        # 0.1 m units, kept positive
            flags = 0x01 if k == 6 else 0x07                  # vs, vsat, health 1 (green)
            for freq, dc in ((0, 0), (1, -4)) if k < 5 else ((0, 0),):
                recs.append(struct.pack("<BBBbhh4xiIIHBx", gid, sv, max(0, c + dc), el, az, pr,
                                        int(t) * 1000 % 64000, 0, 0, flags, freq))
        return recs

    def nav_sat(self, itow, t, base=False):
        recs = self.sat_records(t, base)
        return struct.pack("<IBB2x", itow, 1, len(recs)) + b"".join(recs)

    def nav_messages(self, bits):
        utc, week, itow = self.now()
        t = time.time() - self.t0
        lat, lon, h, vn, ve, blen = self.position(t)
        used = len(SATS) - 1
        speed, head = math.hypot(vn, ve), math.degrees(math.atan2(ve, vn)) % 360
        hmsl = h - GEOID
        hms = (utc.year, utc.month, utc.day, utc.hour, utc.minute, utc.second, 0x07, 50)
        nano = utc.microsecond * 1000
        tail = (int(h * 1000), int(hmsl * 1000), 14, 20, int(vn * 1000), int(ve * 1000), 0,
                int(speed * 1000), int(head * 1e5), 30, int(5e6), 150)
        heads = (int(head * 1e5), int(head * 1000), 0, int(blen * 1000))
        out = []
        if bits >> AUTOCMD["SOL"] & 1:
            x, y, z = ecef(lat, lon, h)
            out.append(frame(1, 0x06, struct.pack("<IihBBiiiIiiiIHBB", itow, 0, week, 3, 0x0F,
                       int(x * 100), int(y * 100), int(z * 100), 2, 0, 0, 0, 3, 150, 0, used)))
        if bits >> AUTOCMD["STATUS"] & 1:
            out.append(frame(1, 0x03, struct.pack("<IBBBBII", itow, 3, 0x0F, 0x02, 0x80, 25000,
                                                  int(t * 1000))))
        if bits >> AUTOCMD["VELNED"] & 1:
            out.append(frame(1, 0x12, struct.pack("<IiiiIIiII", itow, int(vn * 100), int(ve * 100),
                       0, int(speed * 100), int(speed * 100), int(head * 1e5), 3, int(5e6))))
        if bits >> AUTOCMD["PVT"] & 1:
            out.append(frame(1, 0x07, struct.pack("<I H6B I i 4B ii iiIIiiiiiIIH6x iiii".replace(" ", ""),
                       itow, *hms, nano, 3, 0x81, 0xEA, used, int(round(lon * 1e7)),
                       int(round(lat * 1e7)), *tail, *heads)))
        if bits >> AUTOCMD["PVTHR"] & 1:
            out.append(frame(1, 0x08, struct.pack("<I H6B I i 4B dd iiIIiiiiiIIH6x iiii".replace(" ", ""),
                       itow, *hms, nano, 3, 0x81, 0xEA, used, lon, lat, *tail, *heads)))
        if bits >> AUTOCMD["SATR"] & 1:
            out.append(frame(1, 0x35, self.nav_sat(itow, t)))
        if bits >> AUTOCMD["SATB"] & 1:
            out.append(frame(1, 0x36, self.nav_sat(itow, t, base=True)))
        out += self.nmea_messages(bits, utc, lat, lon, h, speed, head, used, blen)
        return out

    def nmea_messages(self, bits, utc, lat, lon, h, speed, head, used, blen):
        hms = utc.strftime("%H%M%S.") + "%02d" % (utc.microsecond // 10000)
        la = "%02d%010.7f,%s" % (int(abs(lat)), (abs(lat) % 1) * 60, "N" if lat >= 0 else "S")
        lo = "%03d%010.7f,%s" % (int(abs(lon)), (abs(lon) % 1) * 60, "E" if lon >= 0 else "W")
        out = []
        if bits >> AUTOCMD["GGA"] & 1:
            out.append(nmea("GPGGA,%s,%s,%s,4,%02d,0.8,%.3f,M,%.3f,M,1.0,0001" % (hms, la, lo, used, h - GEOID, GEOID)))
        if bits >> AUTOCMD["RMC"] & 1:
            out.append(nmea("GPRMC,%s,A,%s,%s,%.3f,%.1f,%s,,,R" % (hms, la, lo, speed * 1.943844, head,
                                                              utc.strftime("%d%m%y"))))
        if bits >> AUTOCMD["GSA"] & 1:
            svs = [str(s[1]) for s in SATS[:used] if s[0] == 0] + [""] * 12
            out.append(nmea("GPGSA,A,3,%s,1.5,0.8,1.2" % ",".join(svs[:12])))
        if bits >> AUTOCMD["GSV"] & 1:
            gps = [s for s in SATS if s[0] == 0]
            out.append(nmea("GPGSV,1,1,%02d,%s" % (len(gps), ",".join(
                "%02d,%02d,%03d,%02d" % (sv, el, az, cno) for _, sv, el, az, cno in gps))))
        if bits >> AUTOCMD["PMB"] & 1:
            out.append(nmea("PMB,%s,4,%02d,%.3f" % (hms, used, blen)))
        return out

    def periodic(self):
        while not self.stop.wait(1.0 - (time.time() % 1.0)):
            if self.paused.is_set() or self.cfg["pwr"] == STOP:
                continue
            autocmd = struct.unpack_from("<I", self.cfg["rtkadv"], 20)[0]
            try:
                self.send(*self.nav_messages(autocmd))
            except OSError as e:
                print("periodic write failed: %s" % e, file=sys.stderr)

    # ------------------------------------------------------------ input
    def run(self):
        threading.Thread(target=self.periodic, daemon=True).start()
        print("receiver ready on %s" % self.link)
        print("  pty %s, files in %s" % (os.ttyname(self.slave), self.files), flush=True)
        while not self.stop.is_set():
            r, _, _ = select.select([self.master], [], [], 0.5)
            if not r:
                continue
            try:
                self.rx += os.read(self.master, 4096)
            except (BlockingIOError, InterruptedError):
                continue
            except OSError:                    # EIO: no slave open (we keep one, so rare)
                time.sleep(0.1)
                continue
            self.parse()

    def parse(self):
        rx = self.rx
        while True:
            i = rx.find(b"\xb5\x62")
            if i < 0:
                del rx[:max(0, len(rx) - 1)]   # keep a trailing B5 that may start a header
                return
            del rx[:i]
            if len(rx) < 6:
                return
            n = struct.unpack_from("<H", rx, 4)[0]
            if n > 8192:
                del rx[:2]
                continue
            if len(rx) < n + 8:
                return
            body, ck = bytes(rx[2:6 + n]), bytes(rx[6 + n:8 + n])
            if ck != checksum(body):
                del rx[:2]                     # bad checksum: ignore, resync on the next B5 62
                continue
            del rx[:n + 8]
            try:
                self.handle(body[0], body[1], body[4:])
            except Exception as e:             # a malformed command must not stop the stand-in
                print("error handling %02X %02X: %r" % (body[0], body[1], e), file=sys.stderr)

    # ------------------------------------------------------------ commands
    def handle(self, cls, mid, p):
        n, c = len(p), self.cfg
        key = (cls, mid)
        simple_cfg = {(0x06, 0xC3): ("rol", 4), (0x06, 0xC1): ("rtkadv", 28),
                      (0x06, 0xC2): ("rtkio", 108), (0x06, 0xD1): ("cfgsvr", 8)}
        if key in simple_cfg:
            name, size = simple_cfg[key]
            if n == 0:
                self.send(frame(cls, mid, c[name]))
            elif n == size:
                c[name] = bytes(p)
                self.ack(cls, mid)
            else:
                self.ack(cls, mid, False)
        elif key == (0x06, 0xC5):                          # CFG-RTKPOST: poll 00 index / set 104
            idx = p[1] if n >= 2 else 0
            if n == 2 and idx in c["rtkpost"]:
                self.send(frame(cls, mid, c["rtkpost"][idx]))
            elif n == 104 and idx in (0, 1):
                c["rtkpost"][idx] = bytes(p)
                self.ack(cls, mid)
            elif n != 2:
                self.ack(cls, mid, False)
        elif key == (0x06, 0x57):                          # CFG-PWR
            if n == 0:
                self.send(frame(cls, mid, struct.pack("<B3xI", 1, c["pwr"])))
            elif n == 8:
                c["pwr"] = struct.unpack_from("<I", p, 4)[0]
                self.ack(cls, mid)
            else:
                self.ack(cls, mid, False)
        elif key == (0x06, 0xC4) and n == 4:               # CFG-DFT: back to defaults
            role = p[1] if p[1] in (0, 1, 2) else 0
            satr = bool(struct.unpack_from("<I", c["rtkadv"], 20)[0] & 0x30)
            self.cfg = default_config(satr)
            self.cfg["rol"] = bytes((1, 0, 0, role))
            self.ack(cls, mid)
        elif cls == 0x13 and mid == 0x40:
            self.mga(p)
        elif cls == 0x0A and n == 0 and mid in (0x04, 0x05, 0x02):
            self.send(frame(cls, mid, {0x04: self.mon_ver, 0x05: self.mon_sysver, 0x02: self.mon_io}[mid]()))
        elif key == (0x27, 0x03) and n == 0:               # SEC-UNIQID
            self.send(frame(cls, mid, bytes((1, 0, 0, 0)) + UNIQID + text(MODEL, 16) + b"\0\0"))
        elif key == (0xFE, 0x01) and n == 0:               # MODEL-GET
            self.send(frame(cls, mid, text(MODEL, 32)))
        elif cls == 0x01 and n == 0:
            self.nav_poll(mid)
        elif cls == 0x30:
            self.fil(mid, p)
        elif cls == 0x31:
            self.net(mid, p)
        elif n:                                            # unknown set
            self.ack(cls, mid, False)

    def mga(self, p):
        n, c = len(p), self.cfg
        lat, lon, h = c["base"]
        if n == 2 and p[0] == 0x01:                        # poll MGA-INI-POS-LLH (alt in cm)
            self.send(frame(0x13, 0x40, struct.pack("<BB2xiiiI", 1, 0, int(round(lat * 1e7)),
                                                      int(round(lon * 1e7)), int(round(h * 100)), 0)))
        elif n == 2 and p[0] == 0xF1:                      # poll MGA-INI-POSHR-LLH (alt in mm)
            self.send(frame(0x13, 0x40, struct.pack("<BB6xddiI", 0xF1, 0, lat, lon, int(round(h * 1000)), 0)))
        elif n == 2 and p[0] == 0x10 and c["time_utc"]:    # poll MGA-INI-TIME-UTC: what was set
            self.send(frame(0x13, 0x40, c["time_utc"]))
        elif n == 20:
            la, lo, alt = struct.unpack_from("<iii", p, 4)
            c["base"] = [la * 1e-7, lo * 1e-7, alt / 100.0]
            self.send(frame(0x13, 0x60, bytes((1, 0, 0, 0x40)) + bytes.fromhex("010056BC")))
        elif n == 32:
            la, lo, alt = struct.unpack_from("<ddi", p, 8)
            c["base"] = [la, lo, alt / 1000.0]
            self.send(frame(0x13, 0x60, bytes((1, 0, 0, 0x40)) + bytes.fromhex("F100469C")))
        elif n == 24:
            c["time_utc"] = bytes(p)
            self.send(frame(0x13, 0x60, bytes((1, 0, 0, 0x40)) + bytes(p[:4])))
        elif n > 2:
            self.send(frame(0x13, 0x60, bytes((0, 0, 1, 0x40)) + bytes(p[:4]).ljust(4, b"\0")))

    def mon_ver(self):
        return text(MON_VER_SW, 64) + text(MON_VER_HW, 16) + b"".join(text(s, 32) for s in MON_VER_EXT)

    def mon_sysver(self):
        return b"".join(text(s, 32) for s in MON_SYSVER)

    def mon_io(self):
        up = time.time() - self.t0
        net = 2 if self.cfg["net4g_on"] else 1                 # net status: 0 closed, 1 waiting, 2 up
        if self.cfg["rol"][3] == 1:                            # base: GNSS in, corrections out
            ports = [("input GNSS-1", 1100, 0, 0), ("output NETWORK", 0, 520, net)]
        else:                                                  # rover / sensor node: 3 entries
            ports = [("input GNSS-1", 1100, 0, 0), ("input NETWORK", 520, 0, net),
                     ("output UART-2", 0, 900, 0)]
        return b"".join(struct.pack("<IIHH8xBBBx24s", int(rx * up) & 0xFFFFFFFF,
                                    int(tx * up) & 0xFFFFFFFF, rx, tx, 1, 1, st, text(name, 24))
                        for name, rx, tx, st in ports)

    def nav_poll(self, mid):
        utc, week, itow = self.now()
        t = time.time() - self.t0
        lat, lon, h = self.cfg["base"]
        if mid in (0x06, 0x03, 0x12, 0x07, 0x08):
            bit = {0x06: "SOL", 0x03: "STATUS", 0x12: "VELNED", 0x07: "PVT", 0x08: "PVTHR"}[mid]
            self.send(*self.nav_messages(1 << AUTOCMD[bit]))
        elif mid == 0x02:                                      # NAV-POSLLH
            la, lo, hh = self.position(t)[:3]
            self.send(frame(1, 0x02, struct.pack("<IiiiiII", itow, int(lo * 1e7), int(la * 1e7),
                                                 int(hh * 1000), int((hh - GEOID) * 1000), 14, 20)))
        elif mid in (0x35, 0x36):                              # NAV-SAT (rover) / NAV-SAT2 (base)
            self.send(frame(1, mid, self.nav_sat(itow, t, base=mid == 0x36)))
        elif mid == 0x61:                                      # NAV-BAS
            self.send(frame(1, 0x61, struct.pack("<Iiiii", itow, int(round(lon * 1e7)),
                            int(round(lat * 1e7)), int(h * 1000), int((h - GEOID) * 1000))))
        elif mid == 0x62:                                      # NAV-BASHR
            self.send(frame(1, 0x62, struct.pack("<I4xddii", itow, lon, lat, int(h * 1000),
                                                 int((h - GEOID) * 1000))))

    # ------------------------------------------------------------ files
    def file_list(self):
        names = sorted(f for f in os.listdir(self.files) if os.path.isfile(os.path.join(self.files, f)))
        return [(f, os.stat(os.path.join(self.files, f))) for f in names]

    def fil(self, mid, p):
        n = len(p)
        if mid == 0x02 and n >= 8:                             # FIL-LIST: group = page - 1
            group = struct.unpack_from("<I", p, 4)[0]
            page = self.file_list()[group * 20:group * 20 + 20]
            body = b"".join(text(f, 48) + text("f,%d,%s" % (st.st_size, time.strftime(
                "%Y-%m-%d %H:%M:%S", time.localtime(st.st_mtime))), 48) for f, st in page)
            self.send(frame(0x30, 0x02, struct.pack("<B3xI", 1, len(page)) + body))
        elif mid == 0x03:                                      # FIL-DIRC
            files = self.file_list()
            used = sum(st.st_size for _, st in files)
            self.send(frame(0x30, 0x03, struct.pack("<B3xIII", 1, TOTAL_SPACE - used, len(files),
                                                    TOTAL_SPACE)))
        elif mid == 0x04 and n >= 4:                           # FIL-DELT: one (01 00 00 01 name) / all
            if p[3] == 0:
                for f, _ in self.file_list():
                    os.remove(os.path.join(self.files, f))
                self.ack(0x30, 0x04)
            else:
                name = os.path.basename(cstr(p[4:52]))
                path = os.path.join(self.files, name)
                ok = bool(name) and os.path.isfile(path)
                if ok:
                    os.remove(path)
                self.ack(0x30, 0x04, ok)
        elif mid == 0x01 and n == 36:                          # FIL-XMT: flag, 00 x3, name A32
            flag, name = p[0], os.path.basename(cstr(p[4:36]))
            if flag == 1:                                      # end of the transfer session
                self.ack(0x30, 0x01)
            elif flag in (0, 2) and name and os.path.isfile(os.path.join(self.files, name)):
                self.ack(0x30, 0x01)
                self.kermit_send(name)
            else:
                self.ack(0x30, 0x01, False)
        elif n:
            self.ack(0x30, mid, False)

    def kermit_send(self, name):
        """Send one file with gkermit on the line; own reading and periodic output pause."""
        gk = shutil.which("gkermit")
        if not gk:
            print("gkermit not installed (apt-get install -y gkermit); FIL-XMT ignored", file=sys.stderr)
            return
        self.paused.set()
        with self.lock:
            time.sleep(0.3)                                    # let the program switch to Kermit
            self._set_blocking(True)
            try:
                self.kermit = subprocess.Popen([gk, "-i", "-P", "-q", "-b", "5", "-s", name], cwd=self.files,
                                               stdin=self.master, stdout=self.master,
                                               stderr=subprocess.PIPE)
                # gkermit's sender re-arms its packet timer only once, so it relies on the
                # receiver's NAKs; a watchdog frees the line if the program never answers.
                limit = 60 + os.path.getsize(os.path.join(self.files, name)) / 1000
                err = self.kermit.communicate(timeout=limit)[1]
                print("kermit sent %s: exit %s %s" % (name, self.kermit.returncode,
                                                      err.decode(errors="replace").strip()))
            except subprocess.TimeoutExpired:
                print("kermit send of %s timed out" % name, file=sys.stderr)
            finally:
                if self.kermit and self.kermit.poll() is None:
                    self.kermit.kill()
                    self.kermit.wait()
                self.kermit = None
                self._set_blocking(False)
                self.rx.clear()
                self.paused.clear()

    # ------------------------------------------------------------ network
    def net(self, mid, p):
        n, c = len(p), self.cfg
        if mid == 0x01 and n == 4:                             # NET-IO: flag 0 ethernet / 1 4G
            up = int(time.time() - self.t0)
            if p[3] == 1:
                state = 1 if c["net4g_on"] else 0
                addrs = ("10.64.12.34", "255.255.255.0", "10.64.12.1") if state else ("0.0.0.0",) * 3
                kind = 1
            else:
                state, kind, addrs = 1, 0, ("192.168.1.50", "255.255.255.0", "192.168.1.1")
            ipb = b"".join(bytes(int(x) for x in a.split(".")) for a in addrs)
            self.send(frame(0x31, 0x01, struct.pack("<B2xB", 1, kind | state << 2) + ipb +
                            struct.pack("<QQQI", 900 * up * state, 300 * up * state, 3 * up * state,
                                        2 * up * state)))
        elif mid == 0x02 and n == 4:                           # NET-4GINF: key A32 + value A32 pairs
            info = FOURG_INFO if c["net4g_on"] else [(k, "4" if k == "FUNC" else
                                                     "99,99" if k.startswith("CSQ") else v) for k, v in FOURG_INFO]
            self.send(frame(0x31, 0x02, struct.pack("<B2xB", 1, len(info)) +
                            b"".join(text(k, 32) + text(v, 32) for k, v in info)))
        elif mid == 0x03 and n == 0:                           # NET-4GREG poll
            self.send(frame(0x31, 0x03, struct.pack("<B3x", c["apn"][0]) + text(c["apn"][1], 32)))
        elif mid == 0x03 and n == 36:
            c["apn"] = (p[0], cstr(p[4:36]))
            self.ack(0x31, 0x03)
        elif mid == 0x04 and n == 8:                           # NET-PWR: state U4 RUN / STOP / ethernet
            state = struct.unpack_from("<I", p, 4)[0]
            c["net4g_on"] = state in (RUN, 0x204E5552)
            self.ack(0x31, 0x04, state in (RUN, STOP, ETH, 0x204E5552, 0x504F5453))
        elif n:
            self.ack(0x31, mid, False)

    def close(self):
        self.stop.set()
        if self.kermit:
            self.kermit.kill()
        if os.path.islink(self.link):
            os.unlink(self.link)


def ecef(lat, lon, h):
    a, e2 = 6378137.0, 6.69437999014e-3
    la, lo = math.radians(lat), math.radians(lon)
    nn = a / math.sqrt(1 - e2 * math.sin(la) ** 2)
    return ((nn + h) * math.cos(la) * math.cos(lo), (nn + h) * math.cos(la) * math.sin(lo),
            (nn * (1 - e2) + h) * math.sin(la))


def write_samples(folder, count=23):
    """Small log files of differing sizes: .ubx are binary frames, .log are NMEA text."""
    base = datetime.datetime(2024, 1, 5, 8, 0, 0)
    for i in range(count):
        stamp = base + datetime.timedelta(minutes=37 * i)
        size = 300 + (i * 977) % 6000
        if i % 3 == 2:
            name, unit = "RAW_%s.ubx" % stamp.strftime("%Y%m%d_%H%M"), frame(2, 0x15, bytes(range(i, i + 64)))
        else:
            name = "ROVER_%s.log" % stamp.strftime("%Y%m%d_%H%M")
            unit = nmea("GPGGA,%s.00,2446.8307,N,12059.7627,E,4,12,0.8,10.1,M,20.0,M,1.0,0001"
                        % stamp.strftime("%H%M%S"))
        path = os.path.join(folder, name)
        with open(path, "wb") as f:
            f.write((unit * (size // len(unit) + 1))[:size])
        os.utime(path, (stamp.timestamp(), stamp.timestamp()))


def main():
    ap = argparse.ArgumentParser(description="Stand-in for the GNSS RTK receiver on a pseudo-terminal.")
    ap.add_argument("--link", default="/dev/ttyUSB0", help="symlink to the pty slave (default %(default)s)")
    ap.add_argument("--files", help="folder of files it serves (default: a temp folder with samples)")
    ap.add_argument("--no-satr-satb", action="store_true", help="start with SATR and SATB autocmd bits off")
    args = ap.parse_args()
    tmp = None
    if args.files:
        files = os.path.abspath(args.files)
        os.makedirs(files, exist_ok=True)
    else:
        files = tmp = tempfile.mkdtemp(prefix="receiver-files-")
        write_samples(files)

    def on_signal(signum, _frame):
        raise KeyboardInterrupt
    signal.signal(signal.SIGTERM, on_signal)
    signal.signal(signal.SIGINT, on_signal)
    rcv = None
    try:
        rcv = Receiver(args.link, files, not args.no_satr_satb)
        rcv.run()
    except KeyboardInterrupt:
        pass
    finally:
        if rcv:
            rcv.close()
        if tmp:
            shutil.rmtree(tmp, ignore_errors=True)


if __name__ == "__main__":
    main()
