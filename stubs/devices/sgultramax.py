#!/usr/bin/env python3
"""Stand-in for the SG-Ultra Max hydrometer, which sends its readings over IrDA (S.G. upload, "From SG-Ultra Max").

A simulated device on a pseudo-terminal that plays the infrared adapter's serial line, written from
the program's receiving code (Pelbenix.Sgultra/SGUltraBinder.cs SerialStartTransfer and
objectReceivedCallback, SGData.DesirializeMax, and GalveRel: IrSerial, Lap, LmpStation,
LmpConnection, IasServer, TtpConnection, IrObex), not from any vendor documentation. The program is
the IrDA secondary and OBEX server: it waits in IrLAP's normal disconnected mode, answers discovery,
accepts the connection and serves IAS and OBEX. This stand-in is the primary and OBEX client, as the
meter is. Each time the program opens the port it:
  1. IrLAP discovery: XID commands for 6 slots (address 0x7F, control 0x3F), then the end-of-discovery
     XID (slot 0xFF) with its hints (OBEX) and nickname; repeated every second until the program
     answers with an XID response for this device's address;
  2. SNRM to the program's address (9600 bit/s, data size 256, window 1, no extra BOFs, disconnect
     time 12 s) and waits for UA; then polls (P/F) with I-frames and RR, window 1, sequence
     numbers modulo 8, resending an I-frame that was not acknowledged;
  3. IrLMP connect to LSAP 0 (IAS), GetValueByClass("OBEX", "IrDA:TinyTP:LsapSel"), IAS disconnect;
  4. IrLMP connect to that LSAP with TinyTP (initial credit 7), keeping TinyTP credit in both ways;
  5. OBEX CONNECT, PUT of its CSV (Name, Length, Body ..., End-of-Body, packets no larger than the
     program's maximum packet size), DISCONNECT; IrLMP disconnect; IrLAP DISC and UA;
and waits until the program closes the port before it starts again when the port is next opened.

The CSV has one row per reading, CR LF after each, 13 fields as DesirializeMax reads them:
0 No, 1 date dd.MM.yy, 2 time HH:mm, 3 mode, 4 SG, 5 unit, 6-9 not read by the program (empty),
10 temperature, 11 its unit (C/F), 12 ID. The readings come from sgultramax.csv beside this file
(or --data FILE).

    python3 sgultramax.py [--port /dev/ttyUSB7] [--data FILE]

Serial framing as IrSerial does it: XBOFs (0xFF), BOF 0xC0, frame with 0x7D-escapes of C0/C1/7D,
FCS (CRC-16 0x8408 reflected, initial 0xFFFF, sent complemented, low byte first), EOF 0xC1.
The port: a pseudo-terminal, linked as /dev/ttyUSB7 (or the next free /dev/ttyUSBn) so that
SerialPort.GetPortNames offers it; the line "PORT <name>" tells which. Mono opens a
pseudo-terminal only with the pty shim preloaded (LD_PRELOAD, see ptyshim.c beside this file).
Python standard library only.
"""
import argparse
import collections
import os
import random
import select
import time

import standin

HERE = os.path.dirname(os.path.abspath(__file__))

XBOF, BOF, EOF, CE = 0xFF, 0xC0, 0xC1, 0x7D
GOOD_FCS = 0xF0B8

# IrLAP control fields (P/F bit 0x10 included where the stand-in sends or expects it)
XID_CMD = 0x3F
XID_RSP = 0xBF
SNRM_CMD = 0x93
DISC_CMD = 0x53
UA_RSP = 0x73

IAS_LSAP = 0x00
MY_IAS_LSAP = 0x10
MY_OBEX_LSAP = 0x11
LMP_CONNECT, LMP_DISCONNECT = 0x01, 0x02

def say(msg):
    print('[sgultramax] ' + msg, flush=True)


class Hangup(Exception):
    """The program closed the port."""


class LinkError(Exception):
    """The IrDA session failed."""


# ---- readings and the CSV object ----

def csv_object(readings):
    """The meter's CSV: 13 fields a row, CR LF after each row."""
    lines = []
    for ident, no, when, sg, unit, temp, tunit in readings:
        date, clock = when.split(' ')
        y, m, d = date.split('/')
        fields = [str(no), '%s.%s.%s' % (d, m, y[-2:]), clock, '"SG"', '%.4f' % sg, '"%s"' % unit,
                  '', '', '', '', '%.1f' % temp, '"%s"' % tunit, '"%s"' % ident]
        lines.append(','.join(fields) + '\r\n')
    return ''.join(lines).encode('ascii')


# ---- serial framing ----

def fcs16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0x8408 if crc & 1 else crc >> 1
    return crc


def wrap(frame, xbofs):
    crc = fcs16(frame) ^ 0xFFFF
    out = bytearray([XBOF] * xbofs)
    out.append(BOF)
    for b in bytes(frame) + bytes([crc & 0xFF, crc >> 8]):
        if b in (BOF, EOF, CE):
            out += bytes([CE, b ^ 0x20])
        else:
            out.append(b)
    out.append(EOF)
    return bytes(out)


class Line:
    """The serial line (pty master): frames out, frames in, hang-up detection."""

    def __init__(self, master):
        self.fd = master
        self.poller = select.poll()
        self.poller.register(master, select.POLLIN | select.POLLHUP)
        self.frames = collections.deque()
        self.buf = bytearray()
        self.state = 'idle'
        self.xbofs = 10

    def is_open(self):
        return not any(ev & select.POLLHUP for _, ev in self.poller.poll(0))

    def send(self, frame):
        data = wrap(frame, self.xbofs)
        while data:
            if not self.is_open():
                raise Hangup()
            try:
                n = os.write(self.fd, data)
            except OSError:
                raise Hangup()
            data = data[n:]

    def receive(self, timeout):
        """The next good frame (without FCS), or None after timeout seconds."""
        end = time.monotonic() + timeout
        while not self.frames:
            left = end - time.monotonic()
            if left <= 0:
                return None
            events = self.poller.poll(int(left * 1000) + 1)
            if any(ev & select.POLLHUP for _, ev in events):
                raise Hangup()
            if any(ev & select.POLLIN for _, ev in events):
                try:
                    chunk = os.read(self.fd, 4096)
                except OSError:
                    raise Hangup()
                self.feed(chunk)
        return self.frames.popleft()

    def feed(self, chunk):
        for c in chunk:
            if c == BOF:
                self.buf = bytearray()
                self.state = 'frame'
            elif self.state == 'idle':
                continue
            elif c == EOF:
                if len(self.buf) >= 4 and fcs16(self.buf) == GOOD_FCS:
                    self.frames.append(bytes(self.buf[:-2]))
                self.state = 'idle'
            elif self.state == 'escape':
                self.buf.append(c ^ 0x20)
                self.state = 'frame'
            elif c == CE:
                self.state = 'escape'
            else:
                self.buf.append(c)

    def discard(self):
        self.frames.clear()
        self.state = 'idle'


# ---- IrLAP primary ----

class Primary:
    def __init__(self, line, address):
        self.line = line
        self.address = address          # 4 bytes, as sent in XID/SNRM
        self.ca = 0
        self.vs = 0
        self.vr = 0
        self.pending = None             # LMP frame sent and not yet acknowledged
        self.inbox = collections.deque()

    def discover(self, nickname):
        """One discovery round; the secondary's address (4 bytes) or None."""
        found = None
        for slot in range(6):
            self.line.send(bytes([0xFF, XID_CMD, 0x01]) + self.address + b'\xff\xff\xff\xff'
                           + bytes([0x01, slot, 0x00]))
            end = time.monotonic() + 0.25
            while True:
                frame = self.line.receive(max(0.0, end - time.monotonic()))
                if frame is None:
                    break
                if (len(frame) >= 14 and frame[0] == 0xFE and frame[1] == XID_RSP
                        and frame[7:11] == self.address and found is None):
                    found = frame[3:7]
                    say('discovery: the program answered in slot %d (address %s)' % (frame[12], found.hex()))
        info = bytes([0x80, 0x20, 0x00]) + nickname.encode('ascii')     # hints: OBEX; ASCII nickname
        self.line.send(bytes([0xFF, XID_CMD, 0x01]) + self.address + b'\xff\xff\xff\xff'
                       + bytes([0x01, 0xFF, 0x00]) + info)
        return found

    def connect(self, peer):
        self.ca = random.randint(1, 126)
        params = bytes([0x01, 0x01, 0x02,      # baud rate: 9600
                        0x82, 0x01, 0x01,      # max turn-around time: 500 ms
                        0x83, 0x01, 0x07,      # data size: up to 256 bytes
                        0x84, 0x01, 0x01,      # window size: 1
                        0x85, 0x01, 0x80,      # additional BOFs: 0
                        0x86, 0x01, 0x01,      # min turn-around time
                        0x08, 0x01, 0x07])     # link disconnect: 3/8/12 s
        snrm = bytes([0xFF, SNRM_CMD]) + self.address + peer + bytes([self.ca << 1]) + params
        for _ in range(3):
            self.line.send(snrm)
            end = time.monotonic() + 2.0
            while True:
                frame = self.line.receive(max(0.0, end - time.monotonic()))
                if frame is None:
                    break
                if len(frame) >= 10 and frame[0] == self.ca << 1 and frame[1] == UA_RSP and frame[6:10] == self.address:
                    self.line.xbofs = 0
                    say('link up (connection address %d)' % self.ca)
                    return
        raise LinkError('no UA to SNRM')

    def poll(self):
        """One poll: the unacknowledged I-frame, else RR; handles the response."""
        if self.pending is not None:
            frame = bytes([(self.ca << 1) | 1, (self.vr << 5) | 0x10 | (self.vs << 1)]) + self.pending
        else:
            frame = bytes([(self.ca << 1) | 1, (self.vr << 5) | 0x11])
        for _ in range(5):
            self.line.send(frame)
            end = time.monotonic() + 3.0
            while True:
                rsp = self.line.receive(max(0.0, end - time.monotonic()))
                if rsp is None:
                    break
                if len(rsp) < 2 or rsp[0] != self.ca << 1 or not rsp[1] & 0x10:
                    continue
                self.response(rsp)
                return
        raise LinkError('no response to poll')

    def response(self, rsp):
        ctrl = rsp[1]
        if ctrl & 0x01 == 0:                     # I-frame
            if (ctrl >> 1) & 7 == self.vr:
                self.vr = (self.vr + 1) % 8
                self.inbox.append(rsp[2:])
            self.ack(ctrl >> 5)
        elif ctrl & 0x03 == 0x01:                # RR / RNR / REJ
            self.ack(ctrl >> 5)
        else:
            raise LinkError('unexpected response %02X' % ctrl)

    def ack(self, nr):
        if self.pending is not None and nr == (self.vs + 1) % 8:
            self.vs = (self.vs + 1) % 8
            self.pending = None

    def send(self, lmp):
        self.pending = bytes(lmp)
        while self.pending is not None:
            self.poll()

    def wait(self, accept, what, timeout=15.0):
        """Polls until an LMP frame for which accept() is true arrives; others go to handle()."""
        end = time.monotonic() + timeout
        while True:
            while self.inbox:
                lmp = self.inbox.popleft()
                if accept(lmp):
                    return lmp
                self.handle(lmp)
            if time.monotonic() > end:
                raise LinkError('no ' + what)
            self.poll()
            if not self.inbox:
                time.sleep(0.02)

    handle = None

    def disconnect(self):
        for _ in range(3):
            self.line.send(bytes([(self.ca << 1) | 1, DISC_CMD]))
            end = time.monotonic() + 2.0
            while True:
                frame = self.line.receive(max(0.0, end - time.monotonic()))
                if frame is None:
                    break
                if len(frame) >= 2 and frame[0] == self.ca << 1 and frame[1] == UA_RSP:
                    self.line.xbofs = 10
                    say('link down (UA)')
                    return
        self.line.xbofs = 10
        say('link down (no UA)')


# ---- IrLMP, IAS, TinyTP, OBEX (client side) ----

def is_control(lmp):
    return len(lmp) >= 3 and lmp[0] & 0x80


class Session:
    def __init__(self, lap, name, body):
        self.lap = lap
        self.name = name
        self.body = body
        self.lsap = None
        self.tx_credit = 0
        self.owed = 0
        self.rx = bytearray()
        lap.handle = self.handle

    def handle(self, lmp):
        """LMP frames nobody waits for: TinyTP credit and data on the OBEX connection."""
        if not is_control(lmp) and lmp[0] == MY_OBEX_LSAP and len(lmp) >= 3:
            self.tx_credit += lmp[2] & 0x7F
            if len(lmp) > 3:
                self.rx += lmp[3:]
                self.owed += 1

    def run(self):
        lap = self.lap
        # IAS: where is the OBEX service?
        lap.send([0x80 | IAS_LSAP, MY_IAS_LSAP, LMP_CONNECT, 0x00])
        lap.wait(lambda f: is_control(f) and f[0] & 0x7F == MY_IAS_LSAP and f[2] == 0x80 | LMP_CONNECT,
                 'IAS connect confirm')
        cls, attr = b'OBEX', b'IrDA:TinyTP:LsapSel'
        lap.send(bytes([IAS_LSAP, MY_IAS_LSAP, 0x84, len(cls)]) + cls + bytes([len(attr)]) + attr)
        rsp = lap.wait(lambda f: not is_control(f) and f[0] == MY_IAS_LSAP and f[1] == IAS_LSAP, 'IAS answer')
        iap = rsp[2:]
        if len(iap) < 11 or iap[0] & 0x3F != 0x04 or iap[1] != 0 or iap[6] != 0x01:
            raise LinkError('IAS answer without an LSAP: ' + iap.hex())
        self.lsap = int.from_bytes(iap[7:11], 'big') & 0x7F
        say('IAS: OBEX is on LSAP %d' % self.lsap)
        lap.send([0x80 | IAS_LSAP, MY_IAS_LSAP, LMP_DISCONNECT, 0x01])

        # TinyTP connection to the OBEX server
        lap.send([0x80 | self.lsap, MY_OBEX_LSAP, LMP_CONNECT, 0x00, 7])
        cc = lap.wait(lambda f: is_control(f) and f[0] & 0x7F == MY_OBEX_LSAP and f[2] == 0x80 | LMP_CONNECT,
                      'TinyTP connect confirm')
        self.tx_credit = cc[4] & 0x7F if len(cc) > 4 else 0

        rsp = self.obex(bytes([0x80, 0x00, 0x07, 0x10, 0x00, 0x00, 0xFF]))
        if rsp[0] != 0xA0:
            raise LinkError('OBEX CONNECT refused: %02X' % rsp[0])
        max_packet = min(255, (rsp[5] << 8) | rsp[6]) if len(rsp) >= 7 else 255
        say('OBEX connected (packets up to %d bytes)' % max_packet)

        self.put(max_packet)

        rsp = self.obex(bytes([0x81, 0x00, 0x03]))
        say('OBEX disconnect: %02X' % rsp[0])
        lap.send([0x80 | self.lsap, MY_OBEX_LSAP, LMP_DISCONNECT, 0x01])

    def put(self, max_packet):
        name = self.name.encode('utf-16-be') + b'\x00\x00'
        first = bytes([0x01]) + (3 + len(name)).to_bytes(2, 'big') + name \
            + bytes([0xC3]) + len(self.body).to_bytes(4, 'big')
        offset, packets = 0, 0
        while True:
            room = max_packet - 3 - 3 - (len(first) if packets == 0 else 0)
            chunk = self.body[offset:offset + room]
            last = offset + len(chunk) >= len(self.body)
            headers = (first if packets == 0 else b'') + bytes([0x49 if last else 0x48]) \
                + (3 + len(chunk)).to_bytes(2, 'big') + chunk
            packet = bytes([0x82 if last else 0x02]) + (3 + len(headers)).to_bytes(2, 'big') + headers
            rsp = self.obex(packet)
            packets += 1
            offset += len(chunk)
            if rsp[0] != (0xA0 if last else 0x90):
                raise LinkError('OBEX PUT answered %02X' % rsp[0])
            if last:
                break
        say('OBEX PUT %s: %d bytes in %d packets' % (self.name, len(self.body), packets))

    def obex(self, packet):
        """Sends one OBEX packet over TinyTP and returns the program's response packet."""
        lap = self.lap
        end = time.monotonic() + 15
        while self.tx_credit == 0:
            if time.monotonic() > end:
                raise LinkError('no TinyTP credit')
            lap.poll()
            while lap.inbox:
                self.handle(lap.inbox.popleft())
            time.sleep(0.02)
        credit, self.owed = min(self.owed, 127), max(0, self.owed - 127)
        self.tx_credit -= 1
        self.rx = bytearray()
        lap.send(bytes([self.lsap, MY_OBEX_LSAP, credit]) + packet)
        while True:
            while lap.inbox:
                self.handle(lap.inbox.popleft())
            if len(self.rx) >= 3 and len(self.rx) >= int.from_bytes(self.rx[1:3], 'big'):
                return bytes(self.rx)
            if time.monotonic() > end:
                raise LinkError('no OBEX response')
            time.sleep(0.02)
            lap.poll()


def main():
    ap = argparse.ArgumentParser(description='SG-Ultra Max (IrDA/OBEX) stand-in on a pseudo-terminal')
    ap.add_argument('--port', help='name to link the pseudo-terminal as (default /dev/ttyUSB7, else the next free /dev/ttyUSBn)')
    ap.add_argument('--data', default=os.path.join(HERE, 'sgultramax.csv'), help='the readings (default sgultramax.csv beside this file)')
    args = ap.parse_args()

    readings = standin.load_readings(args.data)
    body = csv_object(readings)
    address = bytes(random.getrandbits(8) for _ in range(4))

    master, _, use = standin.open_port(args.port, 7, say)
    say('ready on %s; %d readings from %s (%d bytes of CSV); address %s'
        % (use, len(readings), args.data, len(body), address.hex()))

    line = Line(master)
    while True:
        while not line.is_open():
            time.sleep(0.2)
        say('port opened; discovering')
        time.sleep(0.5)
        line.discard()
        try:
            while True:
                lap = Primary(line, address)
                peer = lap.discover('SG-Ultra Max')
                if peer is None:
                    time.sleep(1.0)
                    continue
                try:
                    lap.connect(peer)
                    try:
                        Session(lap, 'SGULTRA.CSV', body).run()
                    finally:
                        lap.disconnect()
                    say('readings sent')
                    break
                except LinkError as e:
                    # Tried again while the port stays open: the program returns to discovery
                    # mode when its link watchdog runs out.
                    say('transfer failed: %s; trying again' % e)
                    time.sleep(2.0)
        except Hangup:
            say('port closed during the transfer')
            continue
        # Wait until the program closes the port, answering nothing.
        try:
            while line.is_open():
                line.receive(0.5)
        except Hangup:
            pass
        say('port closed')


if __name__ == '__main__':
    main()
