<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in for the Silverlight SDK's XAML code generation: the partial class of x:Class ("Namespace.Class"),
	a field for each x:Name, and InitializeComponent loading the .xaml through Application.LoadComponent. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
	<xsl:output method="text" />
	<xsl:param name="File" />
	<xsl:param name="Assembly" />
	<xsl:template match="/*">
		<xsl:value-of select="concat('#pragma warning disable 649 // the XAML engine would set the fields&#10;using System.Windows;&#10;using System.Windows.Controls;&#10;using System.Windows.Media.Animation;&#10;using System.Windows.Shapes;&#10;&#10;namespace ',
			substring-before(@x:Class, '.'), '&#10;{&#10;&#9;partial class ', substring-after(@x:Class, '.'), '&#10;&#9;{&#10;')" />
		<xsl:for-each select="//*[@x:Name]">
			<xsl:text>&#9;&#9;internal </xsl:text>
			<xsl:if test="starts-with(namespace-uri(), 'clr-namespace:')">
				<xsl:value-of select="concat('global::', substring-before(concat(substring-after(namespace-uri(), 'clr-namespace:'), ';'), ';'), '.')" />
			</xsl:if>
			<xsl:value-of select="concat(local-name(), ' ', @x:Name, ';&#10;')" />
		</xsl:for-each>
		<xsl:value-of select="concat('&#10;&#9;&#9;public void InitializeComponent()&#10;&#9;&#9;{&#10;&#9;&#9;&#9;Application.LoadComponent(this, new System.Uri(&quot;/', $Assembly, ';component/', $File, '&quot;, System.UriKind.Relative));&#10;&#9;&#9;}&#10;&#9;}&#10;}&#10;')" />
	</xsl:template>
</xsl:stylesheet>
