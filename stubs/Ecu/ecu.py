#!/usr/bin/env python3
"""Stand-in for the ECU device (the gas-injection controller) that the PC program talks to.

Usage: python3 ecu.py /dev/ttyUSB0 [--state FILE] [--flash FILE]
Opens a pty, links the port name to it, prints "ready <port>" and serves the main protocol
and the bootloader as the program's code implements them.
"""
import argparse, fcntl, json, math, os, random, select, signal, struct, sys, termios, time, tty

CYLS = [3, 4, 5, 6, 8]          # settings byte 0x53 -> cylinder count
KTRUE = 1.5                     # coefficient the simulated engine needs on gas
# Settings blocks stored as they are written (D0 = 1) and read back as CMD + 0x75 (D0 = 0).
# A block set to null in the state is one the firmware lacks: no reply (gph null: the RPM G->P sliders show; rtemp null: the temperature ones).
BLOCKS = {0x1B: 'press', 0x1C: 'tcorr', 0x1D: 'sums', 0x2A: 'counters', 0x2B: 'rtemp',
          0x2C: 'cable', 0x2D: 'gph', 0x2E: 'gpl', 0x2F: 'obdrpm', 0x30: 'novac',
          0x31: 'swtop', 0x35: 'bshtos', 0x36: 'bsptog'}
ALWAYS = (0x2A, 0x2B)           # the PC waits for these replies after writes too


def default_state():
	ee = [0] * 256
	ee[0x10:0x16] = [0xFF] * 6
	ee[0x18:0x1C] = [0x4C, 0x1D, 0x1A, 0x04]
	ee[0x2E:0x41] = [0x28, 0xFF, 5, 2, 0x1D, 3, 0, 0x28, 0x19, 4, 7, 1, 7, 2, 2, 0x13, 0x2A, 0x4C, 0x5C]
	ee[0x46], ee[0x47], ee[0x4B], ee[0x53], ee[0x54] = 0x8C, 1, 3, 1, 2
	ee[0x4C:0x50] = [0xFF] * 4
	cnt = list((1500).to_bytes(3, 'little') + (4200).to_bytes(3, 'little')
	           + (1234567).to_bytes(4, 'little') + (90).to_bytes(3, 'little'))
	return {
		'ee': ee, 'mode': 1, 'coef': [[0x33] * 32 for _ in range(3)], 'map': [[0x33] * 12 for _ in range(16)],
		'press': [60, 4] + [0] * 11, 'tcorr': [0] * 23, 'sums': [0xFE, 0x89, 0x01, 0x77],
		'counters': cnt, 'rtemp': [220, 120, 70, 40, 10], 'cable': [0], 'gph': [1, 0, 0x64, 0x14, 0x5A, 0xB4],
		'gpl': [0, 0x6E], 'obdrpm': [0], 'novac': [0], 'swtop': [1], 'bshtos': [0, 5], 'bsptog': [0],
		'adapt': [0, 1, 0], 'obdclr': [0, 7, 0] + [0] * 8, 'ecudtc': [0x71, 0x01, 0x00, 0x03], 'pph': 0,
		'ver': [4, 1, 0, 0, 3, 3, 0, 0, 7], 'syserr': [101, 203, 215],
		'obd': {'variant': 3, 'supported': [0, 1, 2, 3, 4, 5, 7, 8], 'dtc': [[0x01, 0x71], [0x03, 0x00], [0x04, 0x20]],
		        'corr': [0, 1, 2, 3, 4, 5, 4, 3, 2, 1, 0, -1, -2, -3, -2, -1, 0], 'curve': [120, 160, 20, 25]},
	}


class Ecu:
	def __init__(s, a):
		s.a, s.st, s.flash = a, default_state(), bytearray()
		if a.state and os.path.exists(a.state):
			with open(a.state) as f:
				s.st.update(json.load(f))
		s.flash = bytearray.fromhex(s.st.pop('flash', ''))
		s.work = list(s.st['coef'][s.st['mode']])  # table in use: Cmd14 edits it, Cmd09 stores it
		if a.flash and os.path.exists(a.flash):
			with open(a.flash, 'rb') as f:
				s.flash = bytearray(f.read())
		s.m, s.sl = os.openpty()
		tty.setraw(s.sl)
		fcntl.fcntl(s.m, fcntl.F_SETFL, os.O_NONBLOCK)
		s.ms = s.bs = 0             # main / boot parser states
		s.fsyn, s.buf, s.bb, s.boot, s.linked = False, [], [], False, False
		s.fuel, s.sw, s.mask, s.valve, s.t = 0, 0, 0, 0, 0
		s.obd, s.sel = False, []

	def save(s):
		if not s.a.state:
			return
		st = dict(s.st)
		if not s.a.flash:
			st['flash'] = s.flash.rstrip(b'\xff').hex()
		with open(s.a.state + '.tmp', 'w') as f:
			json.dump(st, f)
		os.replace(s.a.state + '.tmp', s.a.state)

	def save_flash(s):
		if s.a.flash:
			with open(s.a.flash, 'wb') as f:
				f.write(s.flash)
		s.save()

	def out(s, b):
		try:
			os.write(s.m, bytes(b))
		except BlockingIOError:
			pass

	def send(s, cmd, data):
		body = [cmd, len(data)] + [v & 255 for v in data]
		body.append((3 - sum(body)) & 255)
		s.out([0x55] + [x for v in body for x in ([v, v] if v == 0x55 else [v])])

	def bsend(s, p):
		p = list(p) + [-sum(p) & 255]
		s.out([0x55, 0x55] + [x for v in p for x in ([5, v] if v in (4, 5, 0x55) else [v])] + [4])

	def feed(s, b):
		# bootloader framing: 55 55, 05 escapes, 04 ends, sum of payload + CHK = 0
		if s.bs == 0:
			s.bs = 1 if b == 0x55 else 0
		elif s.bs == 1:
			s.bs, s.bb = (2, []) if b == 0x55 else (0, None)
		elif s.bs == 2:
			if b == 4:
				s.bs = 0
				if len(s.bb) >= 3 and sum(s.bb) & 255 == 0:
					s.boot_frame(s.bb[:-1])
			elif b == 5:
				s.bs = 3
			elif b == 0x55:
				s.bs = 1
			else:
				s.bb.append(b)
		else:
			s.bb.append(b)
			s.bs = 2
		# main framing as RX_ISR, except that the state ends after CHK
		if b == 0x55:
			if not s.fsyn:
				s.fsyn = True
				return
			s.fsyn = False
		else:
			if s.fsyn:
				s.ms = 1
			s.fsyn = False
		if s.ms == 1:
			s.cmd, s.ms = b, 2
		elif s.ms == 2:
			s.n, s.buf, s.ms = b, [], 4 if b == 0 else 3
		elif s.ms == 3:
			s.buf.append(b)
			if len(s.buf) == s.n:
				s.ms = 4
		elif s.ms == 4:
			s.ms = 0
			if (s.cmd + s.n + sum(s.buf) + b) & 255 == 3 and not s.boot:
				try:
					s.frame(s.cmd, s.buf)
				except IndexError:
					sys.stderr.write('ecu: short frame %02X %s\n' % (s.cmd, bytes(s.buf).hex()))

	def frame(s, c, d):
		st, d0 = s.st, (d[0] if d else 0)
		ch = True
		if c in BLOCKS and st[BLOCKS[c]] is None:
			ch = False
		elif c in BLOCKS:
			k = BLOCKS[c]
			n = len(st[k])
			if d0 == 1 and len(d) > n:
				st[k] = d[1:1 + n]
			else:
				ch = False
			if d0 == 0 or c in ALWAYS:
				s.send(c + 0x75, st[k])
			if c == 0x1D and d0 == 0:
				s.linked = True
		elif c == 0x05:
			a = d[0] * 256 + d[1]
			for i, v in enumerate(d[2:]):
				if a + i < 256:
					st['ee'][a + i] = v
		elif c == 0x09:
			if d[1] <= 2:
				st['mode'] = d[1]
				st['coef'][d[1]] = [min(v, 191) for v in d[2:34]]
				s.work = list(st['coef'][d[1]])
		elif c == 0x14:
			s.work[d[0] & 31] = min(d[1], 191)
			ch = False
		elif c == 0x19 or c == 0x1A:
			for r in range(16):
				st['map'][r][d[0]] = d[1 + r]
			s.send(c + 0x75, [d[0]])
		elif c == 0x17:
			st['pph'] = d0
			s.send(0x8C, [d0])
		elif c == 0x22:
			if d0 in (1, 2):
				st['adapt'] = [int(d0 == 1), int(d[1] == 1), int(d[2] == 1)]
			else:
				ch = False
			if d0 == 0:
				s.send(0x97, st['adapt'])
				s.send(0x99, [len(st['syserr']), 1, 0, 0] + st['syserr'])
		elif c == 0x21:
			st['obd']['corr'] = [0] * 17
		elif c == 0x32:
			if d0 == 1 and len(d) >= 11:
				st['obdclr'] = [d[1], 7, 0] + d[3:11]
			else:
				ch = False
				s.send(0xA7, st['obdclr'])
		elif c == 0x33:
			if d0 == 1:
				st['ecudtc'] = []
			else:
				ch = False
			s.send(0xA8, st['ecudtc'])
		elif c == 0x60 or 0x62 <= c <= 0x69:
			ch = s.obd_cmd(d0 if c == 0x60 else c & 15, d)
		else:
			ch = False
			r = s.reply(c, d)
			if r is None:
				if c not in (0x06, 0x07, 0x0B, 0x0F):
					sys.stderr.write('ecu: ignored %02X %s\n' % (c, bytes(d).hex()))
			else:
				s.send(*r)
		if c == 0x0B:
			if not d0:
				s.fuel = s.sw = s.mask = s.valve = 0
			elif s.fuel != 3:
				s.fuel, s.sw = 1, 10
		elif c == 0x0F:
			s.mask, s.valve = d[0], d[1]
		elif c == 0x5F:
			s.boot, s.sel = True, []
		if ch:
			s.save()

	def reply(s, c, d):
		st = s.st
		if c == 0x0A:
			a = d[1] * 256 + d[2]
			return 0x83, [0x0A, d[1], d[2]] + [st['ee'][(a + i) & 255] for i in range(d[0])]
		if c == 0x13:
			return 0x89, [0, st['mode']] + s.work
		if c == 0x18 and d[0] < 12:
			return 0x8D, [d[0]] + [st['map'][r][d[0]] for r in range(16)]
		if c == 0x1E or c == 0x5F:
			return 0x93 if c == 0x1E else 0xC0, st['ver']
		if c == 0x1F:
			o = st['obd']
			return 0x94, [0x18, 0] + o['corr'] + [0, 0, 0] + o['curve']
		if c == 0x23:
			return 0x98, [0]
		if c == 0x24:
			return 0x99, [len(st['syserr']), 1, 0, 0] + st['syserr']
		if c == 0x61:
			return 0xE1, [0]
		return None

	def obd_cmd(s, sub, d):
		o = s.st['obd']
		if sub == 2:
			s.send(0xE0, [0x82, 1, o['variant']])
		elif sub == 3:
			s.obd = True
			s.send(0xE0, [0x83, 1, 1])
		elif sub == 4:
			s.sel = sorted({(b >> 4) - 1 for b in d[3:d[1] + 2]} & set(o['supported']))
		elif sub == 5:
			s.sel = []
		elif sub == 6:
			p = [(i + 1) << 4 | (i == 8) for i in o['supported']]
			s.send(0xE0, [0x86, len(p)] + p)
		elif sub == 7:
			s.send(0xE0, [0x87, 1 + 2 * len(o['dtc']), len(o['dtc'])] + [x for c in o['dtc'] for x in c])
		elif sub == 8:
			o['dtc'] = []
			s.send(0xE0, [0x88, 0])
			return True
		elif sub == 9:
			s.obd, s.sel = False, []
		return False

	def boot_frame(s, p):
		if not s.boot:
			if p != [0, 2]:
				return
			s.boot, s.sel = True, []
		c, a = p[0], (p[2] | p[3] << 8 | p[4] << 16) * 2 if len(p) >= 5 else 0
		v = s.st['ver']
		if c == 0:
			s.bsend([0, 2, v[0], v[4], v[8]])
		elif c == 3:
			s.flash = bytearray()
			s.bsend([3])
		elif c == 2 and len(p) >= 261:
			if len(s.flash) < a + 256:
				s.flash += b'\xff' * (a + 256 - len(s.flash))
			s.flash[a:a + 256] = bytes(p[5:261])
			s.bsend([2])
		elif c == 1:
			blk = s.flash[a:a + 256]
			s.bsend(p[:5] + list(blk) + [0xFF] * (256 - len(blk)))
		elif c == 9:
			s.bsend([9])
			s.boot = False
			s.save_flash()

	def live(s):
		st, t = s.st, s.t
		ee53 = st['ee'][0x53]
		ncyl = CYLS[ee53] if ee53 < 5 else st['ver'][0]
		tp0 = 750 + random.randint(-2, 2)
		k = 1 + s.work[min(tp0 // 195, 31)] / 128
		gas = s.fuel == 3
		tp = round(tp0 * KTRUE / k) if gas else tp0
		tg = round(tp * k) if gas else 0
		rpm = 800 + random.randint(-15, 15)
		lam = 5 + abs(t % 20 - 10) * 4  # narrow-band sensor, 0.1..0.9 V
		o = [random.randint(-3, 3), 2, 90 + random.randint(-40, 40)] if s.obd else [0, 0, 0]
		d = [tp >> 8, tp, rpm >> 8, rpm, lam, 60, s.fuel, tg >> 8, tg, 16, 64, 48, 40, s.mask, s.valve, 0,
		     1 << (t % ncyl), 100, 0x44, 138, 35] + [255] * 8 + o + [0x8F if s.obd else 0, 0, 0, 0]
		s.send(0x84, d)

	def obd_values(s):
		w = math.sin(s.t / 10)
		val = {0: 128 + int(4 * w), 1: 131, 2: 128, 3: 70, 4: 64, 5: 35, 6: 38, 7: 148, 8: 90 + int(60 * w), 9: 8192}
		d = [0x84, 0]
		for i in s.sel:
			n = 2 if i == 9 else 1
			d += [n] + list(val[i].to_bytes(n, 'big'))
		d[1] = len(d) - 2
		s.send(0xE0, d)

	def tick(s):
		s.t += 1
		if s.sw:
			s.sw -= 1
			if not s.sw:
				ee53 = s.st['ee'][0x53]
				s.fuel, s.mask, s.valve = 3, (1 << (CYLS[ee53] if ee53 < 5 else s.st['ver'][0])) - 1, 1
		if s.boot or not s.linked:
			return
		q = struct.unpack('i', fcntl.ioctl(s.sl, termios.FIONREAD, b'\0\0\0\0'))[0]
		if q > 2048:                # nobody reads the port: drop the backlog, wait for a new handshake
			termios.tcflush(s.sl, termios.TCIFLUSH)
			s.linked = False
			return
		s.live()
		if s.sel and s.t % 5 == 0:
			s.obd_values()

	def run(s):
		nxt = time.monotonic()
		while True:
			r, _, _ = select.select([s.m], [], [], max(0.0, nxt - time.monotonic()))
			if r:
				for b in os.read(s.m, 4096):
					s.feed(b)
			now = time.monotonic()
			if now >= nxt:
				nxt = max(nxt + 0.1, now - 0.1)
				s.tick()


def main():
	p = argparse.ArgumentParser(description='ECU stand-in on a pty')
	p.add_argument('port')
	p.add_argument('--state')
	p.add_argument('--flash')
	a = p.parse_args()
	e = Ecu(a)
	if os.path.lexists(a.port):
		os.unlink(a.port)
	os.symlink(os.ttyname(e.sl), a.port)
	signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
	signal.signal(signal.SIGINT, lambda *_: sys.exit(0))
	try:
		print('ready', a.port, flush=True)
		e.run()
	finally:
		if os.path.islink(a.port):
			os.unlink(a.port)


if __name__ == '__main__':
	main()
