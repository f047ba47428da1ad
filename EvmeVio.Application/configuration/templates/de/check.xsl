<?xml version="1.0" encoding="utf-8"?>
<!-- Check print (and the anamnesis print): <print><modules><module id><datatype><data>... as the module manager
     writes them, and the parts of a print structure (as BodyView). Customer and check come from the print engine's extensions; each module's data is listed as lines
     of element names with their attributes and text. The module layouts are included at the placeholder below. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format"
                xmlns:customer="evmevio:customer" xmlns:check="evmevio:check" exclude-result-prefixes="customer check">
[$MODULEDATA$]
  <xsl:template match="/">
    <fo:root>
      <fo:layout-master-set>
        <fo:simple-page-master master-name="A4" page-height="297mm" page-width="210mm" margin="20mm">
          <fo:region-body/>
        </fo:simple-page-master>
      </fo:layout-master-set>
      <fo:page-sequence master-reference="A4">
        <fo:flow flow-name="xsl-region-body">
          <fo:block font-weight="bold"><xsl:value-of select="customer:GetFullName()"/></fo:block>
          <fo:block><xsl:value-of select="check:GetCheckTitle()"/> - <xsl:value-of select="check:GetCheckDate()"/></fo:block>
          <xsl:apply-templates select="print/modules/*"/>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>

  <xsl:template match="modules/*" priority="-1">
    <fo:block font-weight="bold" space-before="5mm"><xsl:value-of select="local-name()"/></fo:block>
    <xsl:apply-templates select="datatype/data/* | *[not(self::datatype)]" mode="data"/>
  </xsl:template>

  <xsl:template match="*" mode="data">
    <fo:block>
      <xsl:value-of select="local-name()"/>
      <xsl:for-each select="@*"><xsl:value-of select="concat(' ', local-name(), ': ', .)"/></xsl:for-each>
      <xsl:for-each select="text()"><xsl:value-of select="concat(' ', .)"/></xsl:for-each>
    </fo:block>
    <xsl:apply-templates select="*" mode="data"/>
  </xsl:template>
</xsl:stylesheet>
