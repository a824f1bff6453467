#!/usr/bin/env python3
"""Stand-in for the SG-Ultra hydrometer (specific gravity meter) on a serial line (S.G. upload, "From SG-Ultra").

A simulated device on a pseudo-terminal, written from the program's reading code
(Pelbenix.Sgultra/SGUltraBinder.cs SerialStartTransfer/SerialRead, SGData.Desirialize), not
from any vendor documentation. The program only listens (9600 8N1): it collects 76-byte records
framed by STX (0x02) ... EOT (0x04) and takes 3 s of silence as the end of the transfer. Each time
the program opens the port, this stand-in sends its readings (sgultra.csv beside this file, or
--data FILE) one record each, paced at the line speed, and then stays silent:

    STX, ID (1 char), ';', No (4 digits), 3 reserved, "yyyy/MM/dd HH:mm", ';', SG (7 chars),
    ';', unit (10 chars), ';', temperature (5 chars), ';', 'C' or 'F', 20 reserved, CR, LF, EOT

(the program skips the separator and reserved bytes; here they are ';' and spaces).

    python3 sgultra.py [--port /dev/ttyUSB6] [--data FILE] [--delay 1.0]

The port: a pseudo-terminal, linked as /dev/ttyUSB6 (or the next free /dev/ttyUSBn) so that
SerialPort.GetPortNames, which lists only /dev/ttyS*, ttyUSB*, ttyACM*, offers it; the line
"PORT <name>" tells which. Mono opens a pseudo-terminal only with the pty shim preloaded
(LD_PRELOAD, see ptyshim.c beside this file). Python standard library only.
"""
import argparse
import os
import select
import time

import standin

HERE = os.path.dirname(os.path.abspath(__file__))
STX, EOT = 0x02, 0x04
RECORD_SIZE = 76
BYTES_PER_SECOND = 960          # 9600 baud, 8N1


def say(msg):
    print('[sgultra] ' + msg, flush=True)


def record(reading):
    """One 76-byte record as SGData.Desirialize reads it."""
    ident, no, when, sg, unit, temp, tunit = reading
    text = (ident[:1]
            + ';' + '%04d' % no
            + ';  '                                   # 3 reserved
            + when                                    # yyyy/MM/dd HH:mm
            + ';' + ('%.5f' % sg)[:7].ljust(7)        # e.g. 1.21530
            + ';' + unit[:10].ljust(10)
            + ';' + ('%5.1f' % temp)[:5]
            + ';' + tunit
            + ' ' * 20)                               # 20 reserved
    data = bytes([STX]) + text.encode('ascii') + b'\r\n' + bytes([EOT])
    if len(data) != RECORD_SIZE:
        raise ValueError('record of %d bytes for %r' % (len(data), reading))
    return data


def write_all(fd, data):
    while data:
        n = os.write(fd, data)
        data = data[n:]


def main():
    ap = argparse.ArgumentParser(description='SG-Ultra stand-in on a pseudo-terminal')
    ap.add_argument('--port', help='name to link the pseudo-terminal as (default /dev/ttyUSB6, else the next free /dev/ttyUSBn)')
    ap.add_argument('--data', default=os.path.join(HERE, 'sgultra.csv'), help='the readings (default sgultra.csv beside this file)')
    ap.add_argument('--delay', type=float, default=1.0, help='seconds between the port being opened and the first record')
    args = ap.parse_args()

    records = [record(r) for r in standin.load_readings(args.data)]

    master, _, use = standin.open_port(args.port, 6, say)
    say('ready on %s; %d readings from %s' % (use, len(records), args.data))

    poller = select.poll()
    poller.register(master, select.POLLIN | select.POLLHUP)
    while True:
        # Wait until the program opens the port (no hang-up any more).
        while any(ev & select.POLLHUP for _, ev in poller.poll(200)):
            time.sleep(0.2)
        say('port opened; sending %d readings' % len(records))
        time.sleep(args.delay)
        sent = 0
        for i, data in enumerate(records):
            if any(ev & select.POLLHUP for _, ev in poller.poll(0)):
                break
            try:
                write_all(master, data)
            except OSError:
                break
            sent += 1
            time.sleep(len(data) / BYTES_PER_SECOND)
        say('sent %d of %d readings' % (sent, len(records)))
        # Whatever the program writes is not read by the device; wait until it closes the port.
        while True:
            events = poller.poll(500)
            if any(ev & select.POLLHUP for _, ev in events):
                break
            if any(ev & select.POLLIN for _, ev in events):
                try:
                    os.read(master, 4096)
                except OSError:
                    pass
        say('port closed')


if __name__ == '__main__':
    main()
