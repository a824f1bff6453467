"""What the device stand-ins beside this file share: their port and the hydrometers' readings."""
import csv
import errno
import os
import pty
import signal
import sys
import tty


def load_readings(path):
    """Readings as (id, no, 'yyyy/MM/dd HH:mm', sg, unit, temperature, 'C'|'F'); '#' lines are notes."""
    rows = []
    with open(path, newline='') as f:
        for row in csv.reader(line for line in f if line.strip() and not line.lstrip().startswith('#')):
            row = [c.strip() for c in row]
            if row[0].lower() == 'id':
                continue        # the column titles
            ident, no, when, sg, unit, temp, tunit = row[:7]
            rows.append((ident, int(no), when, float(sg), unit, float(temp), tunit.upper()[:1]))
    return rows


def link_port(pts, port, default_number):
    """Link the pts under a name SerialPort.GetPortNames lists; returns the link or None."""
    if port:
        candidates = [port]
    else:
        candidates = ['/dev/ttyUSB%d' % n for n in list(range(default_number, 100)) + list(range(0, default_number))]
    for link in candidates:
        try:
            if os.path.lexists(link):
                if not os.path.islink(link) or os.path.exists(link):
                    if port:    # a real device, or the link of a stand-in that runs
                        print('%s is in use: not linked' % link, file=sys.stderr)
                    continue
                os.unlink(link)     # left behind by a stand-in that was killed
            os.symlink(pts, link)
            return link
        except OSError as e:
            print('cannot link %s: %s' % (link, e), file=sys.stderr)
            if port or e.errno in (errno.EACCES, errno.EROFS):     # /dev is not ours
                return None
    return None


def open_port(port, default_number, say, keep_slave=False):
    """A raw pseudo-terminal linked as port (or the next free /dev/ttyUSBn from default_number; the
    pts path when /dev is not writable); the link goes when the stand-in is stopped. Prints
    "PORT <name>". Returns (master, slave or None, name). Without keep_slave the slave is closed:
    the master then reports a hang-up (POLLHUP) while the program has not opened the port."""
    master, slave = pty.openpty()
    tty.setraw(slave)
    pts = os.ttyname(slave)
    if not keep_slave:
        os.close(slave)
        slave = None
    link = link_port(pts, port, default_number)

    def stop(*_):
        if link and os.path.islink(link) and os.readlink(link) == pts:
            os.unlink(link)
        say('stopped')
        sys.exit(0)
    for s in (signal.SIGTERM, signal.SIGINT, signal.SIGHUP):
        signal.signal(s, stop)
    print('PORT %s' % (link or pts), flush=True)
    return master, slave, link or pts
