#!/usr/bin/env bash
# Builds the four parts and runs each as indiserver does, on a profile made here.
set -u
cd "$(dirname "$0")"
for part in 00?_wINDI; do dotnet build -nologo -v q "$part" || exit 1; done
pass=0 fail=0
profile=$(mktemp -d)
check() { # check NAME PART REQUESTS WANTED: the part's replies and exit code are the ones wanted
  got=$(printf '%s' "$3" | ASCOM_PROFILE=$profile mono "$2/bin/Debug/net48/$2.exe"; echo "exit $?")
  if [ "$got" = "$4" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); printf 'FAIL %s\n%s\n' "$1" "$got"; fi
}
define() { # the DRIVER_INFO property defined for each ProgID named, then a clean exit
  for id; do printf '<defTextVector device="%s" name="DRIVER_INFO" label="Driver Info" group="General Info" state="Idle" perm="ro"><defText name="DRIVER_NAME" label="Name">%s</defText></defTextVector>\n' $id $id; done
  echo "exit 0"
}
ask='<getProperties version="1.7"/>'
check "empty profile" 002_wINDI "$ask" "$(define)"

# Each part defines its own type's drivers, sorted.
for type in FilterWheel Focuser Telescope Camera; do
  mkdir -p "$profile/$type Drivers"
  echo "$type Simulator" | tee "$profile/$type Drivers/ASCOM."{Sim,A}.$type > /dev/null
done
for part in 001_wINDI:FilterWheel 002_wINDI:Focuser 003_wINDI:Telescope 004_wINDI:Camera; do
  check "${part%:*}" ${part%:*} "$ask" "$(define ASCOM.{A,Sim}.${part#*:})"
done

# Only getProperties for a device of the part is answered.
check "rules" 002_wINDI '<newSwitchVector device="ASCOM.A.Focuser" name="CONNECTION"><oneSwitch name="CONNECT">On</oneSwitch></newSwitchVector>
<getProperties version="1.7" device="ASCOM.Sim.Camera"/><getProperties version="1.7" device="ASCOM.Sim.Focuser"/>' "$(define ASCOM.Sim.Focuser)"
rm -rf "$profile"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
