#!/usr/bin/env bash
# Installs what is missing (and starts the print service the print tests need), builds the solution and runs the tests under Mono and Xvfb.
# Prints "N passed, N failed" and exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")"

need=""
for p in mono-complete xvfb xauth libgdiplus cups printer-driver-cups-pdf; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi

# Printing and print preview under Mono need an installed printer: a CUPS-PDF queue.
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd

dotnet build SynoNex.slnx -c Release -nologo -v q -clp:ErrorsOnly

export MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=$(mktemp)
set +e
timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Release/Tests.dll -noappdomain -parallel none | tee "$out"
rc=${PIPESTATUS[0]}
set -e
line=$(grep -aE '^=== TEST EXECUTION SUMMARY ===|Total: [0-9]+' "$out" | tail -1)
rm -f "$out"
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
