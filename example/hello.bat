echo hello from hello.bat
exit 2
