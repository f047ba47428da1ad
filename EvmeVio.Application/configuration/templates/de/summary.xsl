<?xml version="1.0" encoding="utf-8"?>
<!-- Summary (evaluation) print: <summary> with one element per summary group (its <property name> values) and the
     check's <remarks>; customer and check come from the print engine's extensions. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format"
                xmlns:customer="evmevio:customer" xmlns:check="evmevio:check" exclude-result-prefixes="customer check">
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
          <xsl:for-each select="summary/*[not(self::remarks)]">
            <fo:block font-weight="bold" space-before="5mm"><xsl:value-of select="local-name()"/></fo:block>
            <xsl:for-each select="property">
              <fo:block><xsl:value-of select="concat(@name, ': ', .)"/></fo:block>
            </xsl:for-each>
          </xsl:for-each>
          <xsl:for-each select="summary/remarks[normalize-space(.) != '']">
            <fo:block space-before="5mm"><xsl:value-of select="."/></fo:block>
          </xsl:for-each>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>
</xsl:stylesheet>
