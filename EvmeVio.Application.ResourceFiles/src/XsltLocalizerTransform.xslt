<?xml version="1.0" encoding="utf-8"?>
<!-- Copies a stylesheet and replaces every text or attribute value that starts with the
     localizer prefix ("localize__key") by the localized string for that key. -->
<xsl:stylesheet version="1.0"
                xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:localizer="evmevio:localizer"
                exclude-result-prefixes="localizer">
  <xsl:variable name="prefix" select="localizer:GetPrefix()"/>

  <xsl:template match="node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()"/>
    </xsl:copy>
  </xsl:template>

  <xsl:template match="text()">
    <xsl:choose>
      <xsl:when test="starts-with(normalize-space(.), $prefix)">
        <xsl:value-of select="localizer:Resolve(normalize-space(.))"/>
      </xsl:when>
      <xsl:otherwise>
        <xsl:copy/>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="@*">
    <xsl:attribute name="{name()}" namespace="{namespace-uri()}">
      <xsl:choose>
        <xsl:when test="starts-with(., $prefix)">
          <xsl:value-of select="localizer:Resolve(string(.))"/>
        </xsl:when>
        <xsl:otherwise>
          <xsl:value-of select="."/>
        </xsl:otherwise>
      </xsl:choose>
    </xsl:attribute>
  </xsl:template>
</xsl:stylesheet>
