#!/usr/bin/env python3
"""Device stand-in: plays one gas detector of the family on a pseudo-terminal.

The program talks to a USB serial instrument that these machines do not have; this plain stand-in
takes its place. It links its pseudo-terminal as the first free /dev/ttyACM<n>, writes the USB
record that Form1.GetComPortNames looks up into Mono's registry folder, answers the requests of
../shared/PROTOCOL.md with live values that change over time, and keeps just the state that the
program shows. It is not a copy of any instrument's firmware.

    device.py TYPE SENSOR [--no-pump] [-v]      e.g.  device.py 22 14   device.py 11 0b -v

It prints "port <path>" once plugged in, a line for each LED or sound test, and with -v a line for
each request it answers. It unplugs (removes its link) on a signal, or at the end of its input when
that input is a pipe.
"""
import argparse
import math
import os
import select
import signal
import stat
import sys
import time
import tty

POLLS = {0x00, 0x01, 0x02, 0x03, 0x08, 0x0A, 0x0C, 0x1B}
MODULE_OF_TARGET = {0x05: 0x01, 0x06: 0x02, 0x07: 0x03, 0x0B: 0x0A, 0x09: 0x08, 0x0D: 0x0C}
CONFIGURATION, TEST = 0x04, 0x10
TK, PP, PUMP, FP12, PRESSURE, OPTICAL = 0x01, 0x02, 0x03, 0x08, 0x0A, 0x0C
VERSION, CRC = 0x32, 0xABCD


def xor(data):
    value = 0
    for b in data:
        value ^= b
    return value


def words(*values):
    out = bytearray()
    for v in values:
        out += (int(v) & 0xFFFF).to_bytes(2, 'little')
    return out


class Instrument:
    def __init__(self, device_type, sensor, pump):
        self.config = [device_type, sensor, pump]   # what the next identification reports
        self.has_pump = pump
        self.on = {TK: True, PP: True, PUMP: pump, FP12: True, PRESSURE: True, OPTICAL: True}
        self.setup = {m: False for m in self.on}
        self.propane = False
        # Calibration: null and concentration (pressure) voltages in the module's own units, set
        # concentrations and thresholds in hundredths.
        self.null = {TK: 10000, OPTICAL: 10000, PRESSURE: 40000}
        self.span = {TK: 15000, OPTICAL: 15000, PRESSURE: 60000}
        self.conc = {TK: 250, OPTICAL: 250, PRESSURE: 200}
        self.thresholds = {TK: [50, 100, 200], OPTICAL: [50, 100, 200], PRESSURE: [100]}
        self.span2, self.conc2 = 20000, 500          # the optical sensor's second point
        self.adc_threshold = 2000
        self.amplitude, self.frequency = 100, 50
        self.answers = {}                            # module -> (command, offset, values)
        self.started = time.monotonic()

    # ---- live values ------------------------------------------------------------------------
    def wave(self):
        return math.sin(2 * math.pi * (time.monotonic() - self.started) / 4.0)

    def voltage(self, module):
        w = self.wave()
        return {TK: 11000 + 1500 * w, OPTICAL: 11000 + 1500 * w, PP: 15000 + 500 * w,
                FP12: 6000 + 400 * w, PRESSURE: 44000 + 8000 * w}[module]

    def adc(self):
        return round(self.voltage(FP12) / 4 * 4095 / 3300)

    def concentration(self, module):
        span = self.span[module] - self.null[module]
        value = (self.voltage(module) - self.null[module]) * self.conc[module] / span if span else 0
        return max(-32768, min(32767, round(value)))

    def current(self):
        return round(self.amplitude * 1.2 + 4 * self.wave()) if self.on[PUMP] else 0

    def status(self, module):
        s = 0x01 if self.on[module] else 0
        if self.propane and module in (TK, FP12):
            s |= 0x02
        if self.setup[module]:
            s |= 0x80
        if self.on[module] and module in self.thresholds:
            c = self.concentration(module)
            for bit, limit in zip((0x10, 0x20, 0x40), self.thresholds[module]):
                if c >= limit:
                    s |= bit
        return s

    def live(self, module):
        if module == PUMP:
            return words(self.current()) + bytes([self.amplitude, self.frequency])
        if module == PP:
            v = self.voltage(PP)
            return words(v, v / 2)
        if module == FP12:
            return words(self.voltage(FP12), self.adc())
        return words(self.concentration(module), self.voltage(module))

    # ---- replies ----------------------------------------------------------------------------
    def module_reply(self, module, length, keep_answer):
        reply = bytearray(max(length, 18))
        reply[0], reply[1], reply[3] = 0x0D, module, self.status(module)
        if self.on[module]:
            reply[2] = 0x20 if module == PP else 0x08
            reply[4:8] = self.live(module)
        answer = self.answers.get(module) if keep_answer else self.answers.pop(module, None)
        if answer:
            command, offset, values = answer
            reply[2] |= 0x80
            reply[11 if module == FP12 else 9] = command
            reply[offset:offset + len(values)] = values
        return bytes(reply[:length])

    def identification(self, length):
        device_type, sensor, self.has_pump = self.config
        self.on[PUMP] = self.on[PUMP] and self.has_pump
        reply = bytes([0x0D, 0x00, device_type, sensor, 0x00, VERSION, CRC & 0xFF, CRC >> 8])
        return reply[:length].ljust(length, b'\0')

    def battery(self, length):
        reply = bytearray(max(length, 50))
        reply[0], reply[1] = 0x0D, 0x1B
        reply[8:12] = words(2534, 3950)              # temperature, voltage
        reply[18:20] = words(1800)                   # remaining capacity
        reply[30] = 97                               # state of health
        reply[34:36] = words(80)                     # state of charge
        return bytes(reply[:length])

    # ---- commands ---------------------------------------------------------------------------
    def settings_voltages(self, module):
        if module == OPTICAL:
            return words(self.null[module], self.span[module], self.span2)
        return words(self.null[module], self.span[module])

    def settings_values(self, module):
        if module == OPTICAL:
            return words(self.conc[module], self.thresholds[module][0], self.conc2)
        return words(self.conc[module], self.thresholds[module][0])

    def concentration_shot(self, module, value):
        volts = round(self.voltage(module))
        if module == OPTICAL and value and abs(value - self.conc2) < abs(value - self.conc[module]):
            self.conc2, self.span2 = value, volts
            return
        if module == OPTICAL and value:
            self.conc[module] = value
        self.span[module] = volts

    def sensor_command(self, module, command, p01, p23):
        """Acts on a TK, optical or pressure sensor; returns the values of the answer, if any."""
        if command == 0x01 and module == TK:
            self.propane = not self.propane
        elif command == 0x0F or command == 0x05 and module != OPTICAL:
            self.null[module] = round(self.voltage(module))
            return self.settings_voltages(module)
        elif command in (0x02, 0x05, 0x0C):
            # On the optical sensor 0x05 also ends the read-settings chain
            # (0x02, 0x03, 0x04, 0x05, 0x0D), so there it only answers.
            return self.settings_voltages(module)
        elif command == 0x03:
            return self.settings_values(module)
        elif command == 0x04 and module != PRESSURE:
            return words(*self.thresholds[module][1:])
        elif command == 0x0E:
            self.concentration_shot(module, p01)
            return self.settings_voltages(module)
        elif command == 0x0A and module == OPTICAL:
            self.thresholds[module][0] = p23
        elif command == 0x0A:
            self.conc[module], self.thresholds[module][0] = p01, p23
            if module == PRESSURE:
                return self.settings_values(module)
        elif command == 0x0B and module != PRESSURE:
            self.thresholds[module][1:] = [p01, p23]
        return b''

    def command(self, module, command, p01, p23):
        values, offset = b'', 11
        if command in (0x06, 0x07) and module != PP:
            self.setup[module] = command == 0x06
        elif module == PUMP:
            if command in (0x08, 0x09):
                self.on[PUMP] = command == 0x09 and self.has_pump
            elif command in (0x01, 0x0D):
                self.amplitude = max(0, min(255, self.amplitude + (1 if command == 0x01 else -1)))
            elif command in (0x03, 0x04):
                self.frequency = max(0, min(255, self.frequency + (1 if command == 0x03 else -1)))
            if command in (0x01, 0x03, 0x04, 0x0C, 0x0D):
                values = words(self.current()) + bytes([self.amplitude, self.frequency])
        elif module == PP:
            if command in (0x12, 0x14):
                self.on[PP] = command == 0x12
        elif command in (0x08, 0x09):
            self.on[module] = command == 0x09
        elif module == FP12:
            if command == 0x01:
                self.propane = not self.propane
            elif command in (0x0A, 0x0B):
                self.adc_threshold = self.adc()
            if command in (0x04, 0x0A, 0x0B):
                values, offset = words(self.adc_threshold), 15
        else:
            values = self.sensor_command(module, command, p01, p23)
        self.answers[module] = (command, offset, values)

    def device_command(self, target, command, p, length):
        """Configuration: type in byte 3, then sensor, pump and lock. Tests: byte 3 picks the test."""
        if target == CONFIGURATION:
            self.config = [command, p[0], p[1] != 0]
        elif command == 0x01:
            print('LED test', flush=True)
        elif command == 0x02:
            print('sound test', flush=True)
        return bytes([0x0D, target, length, command]).ljust(length, b'\0')[:length]

    def handle(self, packet):
        code, length = packet[1], packet[2]
        if len(packet) == 4:
            if code == 0x00:
                return self.identification(length)
            if code == 0x1B:
                return self.battery(length)
            return self.module_reply(code, length, keep_answer=False)
        command, p = packet[3], packet[4:8]
        if code in (CONFIGURATION, TEST):
            return self.device_command(code, command, p, length)
        module = MODULE_OF_TARGET[code]
        self.command(module, command, p[0] | p[1] << 8, p[2] | p[3] << 8)
        return self.module_reply(module, length, keep_answer=True)


def packets(buffer):
    """Takes whole requests off the front of the buffer; a bad XOR drops the packet unanswered."""
    while buffer:
        if buffer[0] != 0x0D or len(buffer) > 1 and buffer[1] not in POLLS | {CONFIGURATION, TEST} | set(MODULE_OF_TARGET):
            del buffer[0]
            continue
        if len(buffer) < 2:
            return
        size = 4 if buffer[1] in POLLS else 9
        if len(buffer) < size:
            return
        packet = bytes(buffer[:size])
        del buffer[:size]
        yield packet, xor(packet[:-1]) == packet[-1]


def plug_in(slave_name):
    for n in range(256):
        link = '/dev/ttyACM%d' % n
        if os.path.islink(link) and not os.path.exists(link):
            os.unlink(link)                          # left by a stand-in that was killed
        try:
            os.symlink(slave_name, link)
            return link
        except FileExistsError:
            continue
    sys.exit('no free /dev/ttyACM<n>')


def register(link):
    """Writes the USB record that Windows keeps for a plugged-in CDC port, as Mono's registry does."""
    root = os.environ.get('MONO_REGISTRY_PATH') or '/etc/mono/registry'
    key = os.path.join(root, 'LocalMachine', 'system', 'currentcontrolset', 'enum', 'usb',
                       'vid_0483&pid_5740', os.path.basename(link).lower(), 'device parameters')
    os.makedirs(key, exist_ok=True)
    with open(os.path.join(key, 'values.xml'), 'w') as f:
        f.write('<values>\n<value name="PortName"\ntype="string">%s</value>\n</values>\n' % link)


def main():
    parser = argparse.ArgumentParser(description='Plays one instrument on a pseudo-terminal.')
    parser.add_argument('type', type=lambda s: int(s, 16), help='device type in hex: 22, 09, 12, 11')
    parser.add_argument('sensor', type=lambda s: int(s, 16), help='sensor type in hex: 14, 15, 11, 08, 03, 0b, 0c')
    parser.add_argument('--no-pump', action='store_true', help='the instrument has no pump')
    parser.add_argument('-v', '--verbose', action='store_true', help='print a line per request answered')
    args = parser.parse_args()

    instrument = Instrument(args.type, args.sensor, not args.no_pump)
    master, slave = os.openpty()
    tty.setraw(slave)
    link = plug_in(os.ttyname(slave))
    for sig in (signal.SIGTERM, signal.SIGINT, signal.SIGHUP):
        signal.signal(sig, lambda *_: sys.exit(0))
    try:
        register(link)
        print('port', link, flush=True)
        watched = [master]
        if stat.S_ISFIFO(os.fstat(0).st_mode):
            watched.append(0)
        buffer = bytearray()
        while True:
            ready, _, _ = select.select(watched, [], [])
            if 0 in ready and not os.read(0, 4096):
                return
            if master not in ready:
                continue
            buffer += os.read(master, 4096)
            for packet, good in packets(buffer):
                if not good:
                    if args.verbose:
                        print('bad XOR, no reply:', packet.hex(' '), flush=True)
                    continue
                reply = instrument.handle(packet)
                os.write(master, reply)
                if args.verbose:
                    print(packet.hex(' '), '->', reply.hex(' '), flush=True)
    finally:
        os.unlink(link)


if __name__ == '__main__':
    main()
