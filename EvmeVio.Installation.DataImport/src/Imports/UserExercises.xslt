<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the evmevio 1.x user exercise pool (userpool\User.xml: <exercise id=".." name=".."
     level=".."> with an optional <description>; the pictures lie in userpool\User) into a 2.x
     user exercise pool (<ExerciseSet> of user-defined exercises). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/">
    <ExerciseSet id="userpool" name="Benutzer Übungspool">
      <Exercises>
        <xsl:for-each select="//exercise[@id]">
          <Exercise id="{@id}" name="{@name}" userdefined="true">
            <xsl:attribute name="level">
              <xsl:choose>
                <xsl:when test="number(@level) = number(@level)"><xsl:value-of select="@level" /></xsl:when>
                <xsl:otherwise>0</xsl:otherwise>
              </xsl:choose>
            </xsl:attribute>
            <Description><xsl:value-of select="description" /></Description>
          </Exercise>
        </xsl:for-each>
      </Exercises>
    </ExerciseSet>
  </xsl:template>
</xsl:stylesheet>
