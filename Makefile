# Builds CMNetApp and the stand-ins in stubs/, runs the tests, starts the program (see README).
APP = src/bin/Debug/net48
STUBS = stubs/bin
PRELOAD = LD_PRELOAD=$(CURDIR)/$(STUBS)/ptyserial.so
PORT = /dev/ttyUSB5

build:
	dotnet build src
	mkdir -p $(STUBS)
	gcc -shared -fPIC -o $(STUBS)/ptyserial.so stubs/ptyserial.c -ldl
	mcs -out:$(STUBS)/Device.exe stubs/Device.cs
	mcs -out:$(APP)/SerialEvents.exe -r:$(APP)/CMNetApp.exe -r:System.Windows.Forms.dll stubs/SerialEvents.cs

test: build
	$(PRELOAD) xvfb-run -a dotnet test tests

run: build
	socat pty,raw,echo=0,link=$(PORT) EXEC:"mono $(CURDIR)/$(STUBS)/Device.exe" & \
	cd $(APP) && $(PRELOAD) mono SerialEvents.exe; \
	kill $$!

.PHONY: build test run
