<?xml version="1.0" encoding="utf-8"?>
<!-- Application style of the program (Resources.StyleFile): none beyond the controls' own look. -->
<styleLibrary />
