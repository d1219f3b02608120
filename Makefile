# `make test` builds the program, its stand-ins and the tests, and runs the tests under Xvfb.
# `make run` builds them and starts the program with the stand-ins (on $DISPLAY).
# `make example` builds them and runs the key-cap example (on $DISPLAY).

NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT_CONSOLE = $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
PROGRAM = src/BinaryDomainConfiguration/bin/Debug/net48/Configuration.exe
EXAMPLE = examples/KeyCapExample/bin/Debug/net48/KeyCapExample.exe

# The stand-ins' settings: the devices file, the pad press file and the user config file.
export CONFIGTOOL_DEVICES ?= $(CURDIR)/stubs/devices.txt
export CONFIGTOOL_PADPRESS ?= $(CURDIR)/padpress.txt
export CONFIGTOOL_USERCONFIG ?= $(CURDIR)/UserConfig.cfg
export MONO_IOMAP = all

all: stubs/native/libConfigNative.so
	dotnet build tests/Configuration.Tests.csproj
	dotnet build examples/KeyCapExample/KeyCapExample.csproj

stubs/native/libConfigNative.so: stubs/native/ConfigNative.c
	gcc -shared -fPIC -O2 -Wall -o $@ $< -lX11

test: all
	xvfb-run -a -s "-screen 0 1280x1024x24" mono $(XUNIT_CONSOLE) tests/bin/Debug/net48/Configuration.Tests.dll -parallel none -noshadow

run: all
	mono $(PROGRAM)

example: all
	mono $(EXAMPLE) examples/KeyCapExample

.PHONY: all test run example
