<?xml version="1.0"?>
<Project>
  <Directory>
    <Name>Source Files</Name>
    <File Name="main.c" Path="main.c" />
  </Directory>
  <Directory>
    <Name>Header Files</Name>
    <File Name="demo.h" Path="demo.h" />
  </Directory>
  <Directory>
    <Name>Resource Files</Name>
  </Directory>
  <Compiler>gcc</Compiler>
  <Target>Host</Target>
  <Var Name="CFlags" Value="-Wall" />
</Project>
