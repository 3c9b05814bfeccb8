#!/usr/bin/env python3
"""Keeps the pending.props files: builds Enterprise.csproj round after round and lists each file
that has errors in its folder's pending.props, after a comment of what it waits for, until the
build passes (a file that breaks because another one left is listed in the next round).

usage (from the repo root):
  python3 build/pending.py           add the files that fail now to the lists
  python3 build/pending.py --reset   start the lists again from every file (what now compiles leaves them)
  python3 build/pending.py --scratch PREFIX
                                     touch no pending.props: build every .cs file, leaving the failing
                                     ones out in PREFIX.props; each round's log is PREFIX_N.log, and
                                     later rounds show the errors inside method bodies, which the
                                     compiler reports only once no declaration has errors
Entries kept by hand (see KEPT) survive --reset. The launcher's pending.props is kept by hand."""
import collections, os, re, subprocess, sys

KEPT = set()
OUTSIDE = [('Infragistics', 'the Infragistics stand-in'), ('CefSharp', 'the CefSharp stand-in'),
           ('SHDocVw', 'the browser-control stand-ins'), ('AxSHDocVw', 'the browser-control stand-ins'),
           ('mshtml', 'the browser-control stand-ins'), ('AxDHTMLEDLib', 'the browser-control stand-ins'),
           ('Microsoft.Reporting', 'the ReportViewer stand-in'), ('Microsoft.Office', 'the Office stand-in'),
           ('IOPOS', 'the OPOS stand-in'), ('DPUruNet', 'the device stand-ins'), ('POSLink', 'the device stand-ins'),
           ('APGCashDrawer', 'the device stand-ins'), ('UsbLibrary', 'the device stand-ins'),
           ('Belikov.GenuineChannels', 'the GenuineChannels stand-in'), ('Microsoft.ApplicationBlocks', 'the updater stand-in'),
           ('Growl', 'the Growl stand-in')]
ERR = re.compile(r"^(.+?)\((\d+),\d+\): error (\w+): (.*?)(?: \[[^\]]*\])?$")
USING = re.compile(r"^\s*using\s+(?:\w+\s*=\s*)?([\w.]+)\s*;")
ROOT = os.getcwd() + '/'


def build(*props):
    r = subprocess.run(['dotnet', 'build', 'Enterprise.csproj', '-nologo', '-clp:NoSummary', '-v:q', '--no-restore'] + list(props),
                       capture_output=True, text=True)
    return r.stdout + r.stderr


def failing(log):
    """path -> reasons, for the files of the numbered folders that have errors."""
    bad = collections.defaultdict(list)
    for line in sorted(set(log.splitlines())):
        m = ERR.match(line.strip())
        if not m:
            continue
        path, ln, code, msg = m.groups()
        path = path[len(ROOT):] if path.startswith(ROOT) else path
        if not re.match(r'\d{3}_', path):
            if not path.startswith('/'):
                print('error outside the parts:', line.strip()[:300])
            continue
        bad[path].append((int(ln), reason(path, int(ln), code, msg)))
    return {p: [r for _, r in sorted(v)] for p, v in bad.items()}


def reason(path, ln, code, msg):
    try:
        src = open(path, encoding='utf-8', errors='replace').read().split('\n')
    except OSError:
        src = []
    m = USING.match(src[ln - 1]) if 0 < ln <= len(src) else None
    if code in ('CS0246', 'CS0234') and m:
        return 'namespace ' + m.group(1)
    for pattern, fmt in ((r"name '([^']+)' does not exist in the namespace '([^']+)'", 'type {1}.{0}'),
                         (r"type or namespace name '([^']+)' could not be found", 'type {0}'),
                         (r"'([^']+)' does not contain a definition for '([^']+)'", 'member {0}.{1}'),
                         (r"The name '([^']+)' does not exist in the current context", 'name {0}')):
        n = re.search(pattern, msg)
        if n:
            return fmt.format(*n.groups())
    return code + ' ' + msg[:120].replace('--', '-')


def waits(reasons):
    for r in reasons:
        name = r.split(' ', 1)[-1]
        for prefix, what in OUTSIDE:
            if name.startswith(prefix):
                return what
    return 'missing own classes'


def load():
    res = collections.defaultdict(list)
    for d in sorted(os.listdir('.')):
        p = os.path.join(d, 'pending.props')
        if re.match(r'\d{3}_', d) and not d.startswith('048_') and os.path.exists(p):
            comment = None
            for line in open(p):
                m = re.search(r'<!-- (.*) -->', line)
                if m:
                    comment = m.group(1)
                    continue
                m = re.search(r'<(Compile|Page) Remove="([^"]+)"', line)
                if m:
                    res[d].append((comment, m.group(1), m.group(2)))
    return res


def save(res):
    for d, items in res.items():
        p = os.path.join(d, 'pending.props')
        if not items:
            if os.path.exists(p):
                os.remove(p)
            continue
        out = ['<Project>', '  <!-- Files of this part that do not compile yet, each after what it waits for. -->', '  <ItemGroup>']
        for comment, kind, path in sorted(items, key=lambda x: x[2]):
            out += ['    <!-- %s -->' % comment, '    <%s Remove="%s" />' % (kind, path)]
        open(p, 'w').write('\n'.join(out + ['  </ItemGroup>', '</Project>', '']))


def scratch(prefix):
    left = []
    def write():
        out = ['<Project>', '  <ItemGroup>'] + ['    <Compile Remove="%s" />' % p for p in left] + ['  </ItemGroup>', '</Project>', '']
        open(prefix + '.props', 'w').write('\n'.join(out))
    write()
    for rnd in range(60):
        log = build('-p:NoPending=true', '-p:PendingOverride=' + os.path.abspath(prefix + '.props'))
        open('%s_%d.log' % (prefix, rnd), 'w').write(log)
        bad = failing(log)
        print('round', rnd, 'files with errors', len(bad), flush=True)
        if not bad:
            break
        left.extend(sorted(bad))
        write()
    print(len(left), 'files left out, listed in', prefix + '.props')


def main():
    subprocess.run(['dotnet', 'restore', 'Enterprise.csproj', '-v:q'], capture_output=True)
    if '--scratch' in sys.argv:
        return scratch(sys.argv[sys.argv.index('--scratch') + 1])
    if '--reset' in sys.argv:
        res = load()
        for d in res:
            res[d] = [e for e in res[d] if e[2] in KEPT]
        save(res)
    for rnd in range(60):
        bad = failing(build())
        print('round', rnd, 'files with errors', len(bad), flush=True)
        if not bad:
            break
        res = load()
        for path, reasons in bad.items():
            reasons = list(dict.fromkeys(reasons))[:3]
            kind = 'Page' if path.endswith('.xaml') else 'Compile'
            d = path.split('/')[0]
            res[d].append(('waits for %s: %s' % (waits(reasons), '; '.join(reasons)), kind, path))
            if kind == 'Page' and os.path.exists(path + '.cs'):
                res[d].append(('code-behind of the pending ' + os.path.basename(path), 'Compile', path + '.cs'))
        save(res)


if __name__ == '__main__':
    main()
