<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the evmevio 1.x exercise settings (system\workout.xml: <exercise id=".." name=".."
     level=".." nr=".." active=".."> with an optional <description>) into the 2.x exercise
     overrides (<ExerciseOverrides> of OverrideData). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/">
    <ExerciseOverrides>
      <xsl:for-each select="//exercise[@id]">
        <OverrideData id="{@id}" name="{@name}" no="{@nr}" isActive="{not(@active = 'false')}">
          <xsl:attribute name="level">
            <xsl:choose>
              <xsl:when test="number(@level) = number(@level)"><xsl:value-of select="@level" /></xsl:when>
              <xsl:otherwise>0</xsl:otherwise>
            </xsl:choose>
          </xsl:attribute>
          <description><xsl:value-of select="description" /></description>
        </OverrideData>
      </xsl:for-each>
    </ExerciseOverrides>
  </xsl:template>
</xsl:stylesheet>
