#!/usr/bin/env python3
"""Stand-in for the IBEX3000 / IBEX2000 battery testers on a serial line (download and upload).

A simulated device on a pseudo-terminal, written from the program's reading and writing code
(Ibex.core/data, IBEX3000/data, Ibex3000.cs, Ibex2000.cs, IbexCommnuicator.cs), not
from any vendor documentation. It keeps its own memory: settings, bank records and cell readings
from ibex3000.json / ibex2000.json beside this file, and
  - answers the byte 0xC2 ("send memory") with the memory image built from them: "PQN" (IBEX3000,
    36868 bytes) or "PQM" (IBEX2000, 4100 bytes), the count code, the common record, the bank
    records, the cell records bank by bank, erased (0xFF) to the end; little-endian;
  - takes the settings the program uploads (IBEX2000: common + banks + C4 C6 in one block;
    IBEX3000: common + C4 C6, then banks + C8 CA), prints them decoded, keeps them in its memory for
    the following reads (until it is stopped) and stores the last upload, decoded, in
    <model>-uploaded.json beside its data file.

    python3 ibex.py ibex3000|ibex2000 [--port /dev/ttyUSB9] [--baud 9600] [--data FILE]

The port: a pseudo-terminal, linked as /dev/ttyUSB9 (IBEX3000) / /dev/ttyUSB8 (IBEX2000), or the next
free /dev/ttyUSBn, so that SerialPort.GetPortNames (which lists only /dev/ttyS*, ttyUSB*, ttyACM*)
offers it; without a writable /dev the pts path itself is printed. Mono opens a pseudo-terminal
only with ptyshim.so preloaded (see ptyshim.c). Python standard library only.
"""
import argparse
import datetime
import json
import os
import select
import sys
import termios
import time

import standin

HERE = os.path.dirname(os.path.abspath(__file__))

# Ibex2000Data.BankInfo / CellInfo, indexed by count code - 'A' (both models).
BANK_COUNTS = [30, 28, 24, 22, 20, 18, 16, 14, 12, 10, 8, 6, 4, 3, 1]
CELL_COUNTS = [6, 8, 10, 12, 16, 20, 24, 30, 36, 48, 64, 90, 144, 196, 600]

MODELS = {
    # header, transfer size, end of the common record, reserved run after the current alarm
    'ibex3000': dict(name='IBEX3000', header=b'PQN', size=36868, common_end=266, reserved1=10, default_port=9),
    'ibex2000': dict(name='IBEX2000', header=b'PQM', size=4100, common_end=154, reserved1=50, default_port=8),
}
READ_MEMORY = 0xC2
END_COMMON = b'\xc4\xc6'   # IBEX2000 upload block, IBEX3000 first block (common record)
END_BANKS = b'\xc8\xca'    # IBEX3000 second block (bank records)
TEXT_SIZE = 10             # ByteString(10)
ALARM_SIZE = 10            # AlramData.SIZE
BANK_SIZE = 6 * TEXT_SIZE + 6 + ALARM_SIZE + 12      # 6 texts, date, alarm, reserved: 88 (BankData)
CELL_SIZE = 6              # CellData.SIZE
TEXT_FIELDS = ('name', 'place', 'maker', 'model', 'capacity', 'memo')
SILENCE = 3.0              # seconds after which an unfinished upload block is dropped


# ---- fields (Ibex.core LittleEndian, ByteString, ByteDateTime, AlramData, CellData; NorbeMex._2008.core ConstValue) ----

def le(value, size):
    return int(value).to_bytes(size, 'little')


def raw(value, scale, offset, size, what):
    """Scaled reading -> raw field; None -> erased (all ones)."""
    empty = (1 << (8 * size)) - 1
    if value is None:
        return le(empty, size)
    r = int(round((value - offset) * scale))
    if not 0 <= r < empty:
        raise ValueError('%s %r does not fit its %d-byte field' % (what, value, size))
    return le(r, size)


def unraw(b, scale, offset, places):
    v = int.from_bytes(b, 'little')
    if v == (1 << (8 * len(b))) - 1:
        return None
    return round(v / scale + offset, places) if places else int(v / scale + offset)


def text_bytes(s, what):
    if s is None:
        return b'\xff' * TEXT_SIZE
    b = s.encode('latin-1')
    if len(b) > TEXT_SIZE:
        raise ValueError('%s %r is longer than %d characters' % (what, s, TEXT_SIZE))
    return b + b' ' * (TEXT_SIZE - len(b))


def text_of(b):
    """ByteString.Text: padding (NUL, space, 0xFF) cut at the end, a NUL ends the text."""
    b = bytes(b).rstrip(b'\x00 \xff').split(b'\x00')[0]
    return b.decode('latin-1')


def date_bytes(s):
    if not s:
        return b'\xff' * 6
    d = datetime.datetime.strptime(s, '%Y-%m-%d %H:%M:%S')
    return bytes([d.year - 2000, d.month, d.day, d.hour, d.minute, d.second])


def date_of(b):
    try:
        return datetime.datetime(2000 + b[0], b[1], b[2], b[3], b[4], b[5]).strftime('%Y-%m-%d %H:%M:%S')
    except ValueError:
        return None


def alarm_bytes(a):
    """AlramData: standard 3 bytes (1/10000 mOhm; a connection bank's uOhm, the unit of its readings),
    warning %, fail %, over/under voltage 2 bytes (mV), temperature 1 byte (half degrees from -20)."""
    a = a or {}
    return (raw(a.get('standard'), 10000, 0, 3, 'alarm standard') + raw(a.get('warning'), 1, 0, 1, 'alarm warning')
            + raw(a.get('fail'), 1, 0, 1, 'alarm fail') + raw(a.get('over_voltage'), 1000, 0, 2, 'alarm over voltage')
            + raw(a.get('under_voltage'), 1000, 0, 2, 'alarm under voltage')
            + raw(a.get('temperature'), 2, -20, 1, 'alarm temperature'))


def alarm_of(b):
    if b == b'\xff' * ALARM_SIZE:
        return None
    return dict(standard=unraw(b[0:3], 10000, 0, 4), warning=unraw(b[3:4], 1, 0, 0), fail=unraw(b[4:5], 1, 0, 0),
                over_voltage=unraw(b[5:7], 1000, 0, 3), under_voltage=unraw(b[7:9], 1000, 0, 3),
                temperature=unraw(b[9:10], 2, -20, 1))


def cell_bytes(c, connection, what):
    """Resistance bank cell [mOhm, V, C]; connection bank cell [uOhm, C] (no voltage: that is what
    marks a connection bank, AbsIBex.isConnectionBank). The impedance field is the same raw value
    either way: 0.1 uOhm steps (mOhm = raw / 10000, uOhm = raw / 10)."""
    c = list(c or [])
    if connection:
        imp, temp = (c + [None, None])[:2]
        return raw(imp, 10, 0, 3, what + ' resistance') + b'\xff\xff' + raw(temp, 2, -20, 1, what + ' temperature')
    imp, volt, temp = (c + [None] * 3)[:3]
    return (raw(imp, 10000, 0, 3, what + ' impedance') + raw(volt, 1000, 0, 2, what + ' voltage')
            + raw(temp, 2, -20, 1, what + ' temperature'))


# ---- the memory image ----

class Layout:
    def __init__(self, model, code):
        self.model = MODELS[model]
        if len(code) != 1 or not 'A' <= code <= chr(ord('A') + len(BANK_COUNTS) - 1):
            raise ValueError('count_code must be one letter A..O, not %r' % code)
        self.code = code
        self.banks = BANK_COUNTS[ord(code) - 65]
        self.cells = CELL_COUNTS[ord(code) - 65]
        self.common_end = self.model['common_end']
        self.cells_at = self.common_end + self.banks * BANK_SIZE
        self.end = self.cells_at + self.banks * self.cells * CELL_SIZE
        assert self.end <= self.model['size']


def common_bytes(layout, c):
    """The common record (Ibex.core CommonData for the IBEX3000, IBEX3000 CommonDataOfIbex2000), header included."""
    m = layout.model
    out = m['header'] + layout.code.encode()
    out += bytes(4)                                                         # reserved
    out += bytes([c.get('code', 0), c.get('status', 0)])
    out += le(c.get('zero_base_dcv', 0) & 0xFFFFFFFF, 4) + le(c.get('impedance_standard', 0), 2)
    out += le(c.get('cable_impedance', 0) & 0xFFFFFFFF, 4)
    out += bytes(11)                                                        # correction
    out += bytes([c.get('current_bank', 0)]) + le(c.get('current_cell', 0), 2)
    out += bytes([c.get(k, 0) for k in ('backlight_time', 'power_constant', 'contrast', 'temperature', 'buzzer', 'mode',
                                        'selected_alarm')])
    out += bytes(5)                                                         # inter correction
    assert len(out) == 46
    out += alarm_bytes(c.get('current_alarm'))
    out += b'\xff' * m['reserved1']
    if m['name'] == 'IBEX3000':
        names = list(c.get('alarm_names') or []) + [None] * 4
        for i, n in enumerate(names[:4]):
            out += text_bytes(n or None, 'alarm name %d' % (i + 1))
        out += b'\xff' * (4 * 20 * 2)                                          # alarm tables
    else:
        out += b'\xff' * (4 * 12)
    assert len(out) == layout.common_end
    return out


def build_image(model, data):
    layout = Layout(model, data.get('count_code', 'A'))
    banks = data.get('banks') or []
    if len(banks) > layout.banks:
        raise ValueError('count code %s holds %d banks, the data has %d' % (layout.code, layout.banks, len(banks)))
    image = bytearray(common_bytes(layout, data.get('common') or {}))
    for b in range(layout.banks):
        bank = banks[b] if b < len(banks) else None
        if bank is None:
            image += b'\xff' * BANK_SIZE
            continue
        rec = text_bytes(bank.get('name'), 'bank %d name' % (b + 1)) + date_bytes(bank.get('date'))
        for f in TEXT_FIELDS[1:]:
            rec += text_bytes(bank.get(f), 'bank %d %s' % (b + 1, f))
        rec += alarm_bytes(bank.get('alarm')) + b'\xff' * 12
        assert len(rec) == BANK_SIZE
        image += rec
    for b in range(layout.banks):
        bank = banks[b] if b < len(banks) else None
        cells = (bank or {}).get('cells') or []
        if len(cells) > layout.cells:
            raise ValueError('bank %d has %d cells, count code %s allows %d' % (b + 1, len(cells), layout.code, layout.cells))
        for i in range(layout.cells):
            image += cell_bytes(cells[i] if i < len(cells) else None, (bank or {}).get('connection'),
                                'bank %d cell %d' % (b + 1, i + 1))
    assert len(image) == layout.end
    image += b'\xff' * (layout.model['size'] - len(image))
    return layout, image


# ---- what the program uploads ----

def decode_common(layout, block):
    """block = the common record from byte 4 (as CommonData.Export writes it)."""
    b = bytes(layout.model['header']) + layout.code.encode() + bytes(block)
    d = dict(reserved0=b[4:8].hex(), code=b[8], status=b[9], zero_base_dcv=int.from_bytes(b[10:14], 'little', signed=True),
             impedance_standard=int.from_bytes(b[14:16], 'little'),
             cable_impedance=int.from_bytes(b[16:20], 'little', signed=True), correction=b[20:31].hex(),
             current_bank=b[31], current_cell=int.from_bytes(b[32:34], 'little'))
    for i, k in enumerate(('backlight_time', 'power_constant', 'contrast', 'temperature', 'buzzer', 'mode', 'selected_alarm')):
        d[k] = b[34 + i]
    d['inter_correction'] = b[41:46].hex()
    d['current_alarm'] = alarm_of(b[46:56])
    r1 = layout.model['reserved1']
    d['reserved1'] = b[56:56 + r1].hex()
    at = 56 + r1
    if layout.model['name'] == 'IBEX3000':
        d['alarm_names'] = [text_of(b[at + i * TEXT_SIZE:at + (i + 1) * TEXT_SIZE]) for i in range(4)]
        at += 4 * TEXT_SIZE
    d['alarm_tables'] = b[at:layout.common_end].hex()
    return d


def decode_bank(rec):
    if rec == b'\xff' * BANK_SIZE:
        return None
    d = dict(name=text_of(rec[0:10]), date=date_of(rec[10:16]))
    for i, f in enumerate(TEXT_FIELDS[1:]):
        d[f] = text_of(rec[16 + i * TEXT_SIZE:26 + i * TEXT_SIZE])
    d['alarm'] = alarm_of(rec[66:76])
    d['reserved'] = rec[76:88].hex()
    return d


def is_connection(layout, image, bank):
    """AbsIBex.isConnectionBank: the bank's cells hold resistances and no voltage."""
    at = layout.cells_at + bank * layout.cells * CELL_SIZE
    cells = [image[at + i * CELL_SIZE:at + (i + 1) * CELL_SIZE] for i in range(layout.cells)]
    return any(c[0:3] != b'\xff' * 3 for c in cells) and all(c[3:5] == b'\xff\xff' for c in cells)


def fmt_alarm(a, unit=' mOhm'):
    if a is None:
        return 'none (erased)'
    f = lambda v, u, p: '-' if v is None else ('%.*f%s' % (p, v, u))
    return 'standard %s, warning %s, fail %s, over %s, under %s, temperature %s' % (
        f(a['standard'], unit, 4), f(a['warning'], ' %', 0), f(a['fail'], ' %', 0),
        f(a['over_voltage'], ' V', 3), f(a['under_voltage'], ' V', 3), f(a['temperature'], ' C', 1))


def changed(new, old, fmt=None):
    if new == old:
        return ''
    return '   (was %s)' % (fmt(old) if fmt else json.dumps(old, ensure_ascii=False))


# ---- the device ----

class Device:
    def __init__(self, model, data_path, baud):
        self.key = model
        self.name = MODELS[model]['name']
        with open(data_path, encoding='utf-8') as f:
            data = json.load(f)
        self.layout, self.image = build_image(model, data)
        self.record = os.path.splitext(data_path)[0] + '-uploaded.json'
        self.rate = max(baud / 10.0, 1.0)      # bytes per second, 8N1
        self.out = b''
        self.out_started = self.out_progress = 0.0
        self.sent = 0
        self.pending = bytearray()
        self.last_rx = 0.0
        self.await_banks = False               # IBEX3000: common block taken, bank block to come
        self.session = None
        self.discard_line = lambda: None       # set by serve(): drops what the reader has not read

    def say(self, msg):
        print('[%s %s] %s' % (self.name, time.strftime('%H:%M:%S'), msg), flush=True)

    def block_size(self):
        lay = self.layout
        if self.name == 'IBEX2000':
            return (lay.common_end - 4) + lay.banks * BANK_SIZE + 2
        return lay.banks * BANK_SIZE + 2 if self.await_banks else (lay.common_end - 4) + 2

    def received(self, data, now):
        if not self.pending and data == bytes([READ_MEMORY]):
            if self.await_banks:
                self.say('the bank block never came; the common settings are kept')
                self.await_banks = False
            if self.out:
                # The reader gave up and asks again: what is still in the line is stale.
                self.say('0xC2 again after %d of %d bytes: starting over' % (self.sent, len(self.out)))
                self.discard_line()
            self.say('0xC2: sending the memory image, %d bytes ("%s%s", %d banks x %d cells)'
                     % (len(self.image), MODELS[self.key]['header'].decode(), self.layout.code, self.layout.banks, self.layout.cells))
            self.out, self.sent = bytes(self.image), 0
            self.out_started = self.out_progress = now
            return
        self.pending += data
        self.last_rx = now
        while self.pending and len(self.pending) >= self.block_size():
            n = self.block_size()
            block, self.pending = bytes(self.pending[:n]), self.pending[n:]
            self.upload_block(block)

    def idle(self, now):
        if self.pending and now - self.last_rx > SILENCE:
            self.say('incomplete block of %d bytes (a %s block is %d bytes): dropped'
                     % (len(self.pending), 'bank' if self.await_banks else 'settings', self.block_size()))
            self.pending = bytearray()

    def upload_block(self, block):
        lay = self.layout
        body, end = block[:-2], block[-2:]
        if self.name == 'IBEX2000':
            parts, want = [('common', body[:lay.common_end - 4]), ('banks', body[lay.common_end - 4:])], END_COMMON
        elif self.await_banks:
            parts, want = [('banks', body)], END_BANKS
        else:
            parts, want = [('common', body)], END_COMMON
        if not self.await_banks:
            self.session = dict(model=self.name, received=datetime.datetime.now().isoformat(timespec='seconds'),
                                blocks=[], common=None, banks=None)
        self.session['blocks'].append(dict(bytes=len(block), end=end.hex(' ').upper()))
        ok = end == want
        self.say('upload: %s block of %d bytes, ending %s%s' % (
            '+'.join(p for p, _ in parts), len(block), end.hex(' ').upper(),
            '' if ok else ' (expected %s: not taken into memory)' % want.hex(' ').upper()))
        for part, data in parts:
            if part == 'common':
                self.show_common(data)
                if ok:
                    self.image[4:lay.common_end] = data
            else:
                self.show_banks(data)
                if ok:
                    self.image[lay.common_end:lay.cells_at] = data
        if self.name == 'IBEX3000':
            self.await_banks = ok and not self.await_banks
            if self.await_banks:
                self.say('waiting for the bank block')
        self.store()

    def show_common(self, data):
        old = decode_common(self.layout, self.image[4:self.layout.common_end])
        new = decode_common(self.layout, data)
        self.session['common'] = new
        print('  current alarm: %s%s' % (fmt_alarm(new['current_alarm']), changed(new['current_alarm'], old['current_alarm'], fmt_alarm)))
        if 'alarm_names' in new:
            print('  alarm names: %s%s' % (json.dumps(new['alarm_names'], ensure_ascii=False), changed(new['alarm_names'], old['alarm_names'])))
        others = [k for k in new if k not in ('current_alarm', 'alarm_names') and new[k] != old[k]]
        print('  other settings: %s' % (', '.join('%s %s (was %s)' % (k, new[k], old[k]) for k in others) or 'unchanged'), flush=True)

    def show_banks(self, data):
        lay = self.layout
        banks = []
        for i in range(lay.banks):
            new = decode_bank(data[i * BANK_SIZE:(i + 1) * BANK_SIZE])
            old = decode_bank(self.image[lay.common_end + i * BANK_SIZE:lay.common_end + (i + 1) * BANK_SIZE])
            banks.append(new)
            if new is None and old is None:
                continue
            new_d, old_d = new or {}, old or {}
            unit = ' uOhm' if is_connection(lay, self.image, i) else ' mOhm'
            fmt = lambda a: fmt_alarm(a, unit)
            if new == old:
                print('  bank %d: %s; alarm %s (unchanged)' % (i + 1, ', '.join(
                    '%s %s' % (f, json.dumps(new_d[f], ensure_ascii=False)) for f in TEXT_FIELDS if new_d[f]),
                    fmt(new_d['alarm'])))
                continue
            print('  bank %d:%s' % (i + 1, '' if new else ' erased'))
            for f in TEXT_FIELDS + ('date',):
                if new_d.get(f) or old_d.get(f):
                    print('    %-9s %s%s' % (f, json.dumps(new_d.get(f), ensure_ascii=False), changed(new_d.get(f), old_d.get(f))))
            print('    %-9s %s%s' % ('alarm', fmt(new_d.get('alarm')), changed(new_d.get('alarm'), old_d.get('alarm'), fmt)))
        sys.stdout.flush()
        self.session['banks'] = banks

    def store(self):
        with open(self.record, 'w', encoding='utf-8') as f:
            json.dump(self.session, f, indent=2, ensure_ascii=False)
            f.write('\n')
        self.say('stored in %s' % os.path.basename(self.record))

    def next_write(self, now):
        """How many bytes the line can take now (paced at the baud rate), or the wait in seconds."""
        due = int((now - self.out_started) * self.rate) - self.sent
        return due, (0 if due > 0 else (1 - due) / self.rate)


def serve(dev, port):
    # The slave stays open here too, so the master never reads EIO between the program's sessions.
    master, slave, use = standin.open_port(port, MODELS[dev.key]['default_port'], dev.say, keep_slave=True)
    os.set_blocking(master, False)
    dev.discard_line = lambda: termios.tcflush(slave, termios.TCIFLUSH)
    dev.say('ready on %s; memory %s%s: %d banks x %d cells; line %d bytes/s'
            % (use, MODELS[dev.key]['header'].decode(), dev.layout.code, dev.layout.banks, dev.layout.cells, dev.rate))
    while True:
        now = time.monotonic()
        wait, wl = 0.5, []
        if dev.out:
            due, later = dev.next_write(now)
            if due > 0:
                wl = [master]
            else:
                wait = min(wait, later)
        r, w, _ = select.select([master], wl, [], wait)
        now = time.monotonic()
        if r:
            try:
                data = os.read(master, 65536)
            except (BlockingIOError, InterruptedError):
                data = b''
            if data:
                dev.received(data, now)
        if w and dev.out:
            due, _ = dev.next_write(now)
            try:
                n = os.write(master, dev.out[dev.sent:dev.sent + max(due, 1)])
            except BlockingIOError:
                n = 0
            if n:
                dev.sent += n
                dev.out_progress = now
            if dev.sent >= len(dev.out):
                dev.say('memory image sent (%.1f s)' % (now - dev.out_started))
                dev.out = b''
        if dev.out and now - dev.out_progress > 10:
            # Nobody reads (the program closed the port): drop what is left in the line.
            dev.say('the reader stopped after %d of %d bytes: transfer dropped' % (dev.sent, len(dev.out)))
            dev.out = b''
            dev.discard_line()
        dev.idle(now)


def main():
    ap = argparse.ArgumentParser(description='IBEX3000 / IBEX2000 stand-in on a pseudo-terminal')
    ap.add_argument('model', choices=sorted(MODELS))
    ap.add_argument('--data', help='settings and readings (default: <model>.json beside this file)')
    ap.add_argument('--port', help='name to link the pseudo-terminal as (default /dev/ttyUSB9 for the IBEX3000, '
                                   '/dev/ttyUSB8 for the IBEX2000, else the next free /dev/ttyUSBn)')
    ap.add_argument('--baud', type=int, default=115200,
                    help='pace of the memory transfer (default 115200; the device line runs at 9600)')
    a = ap.parse_args()
    data = a.data or os.path.join(HERE, a.model + '.json')
    try:
        dev = Device(a.model, data, a.baud)
    except (OSError, ValueError, KeyError) as e:
        sys.exit('%s: %s' % (data, e))
    serve(dev, a.port)


if __name__ == '__main__':
    main()
