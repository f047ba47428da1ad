<?xml version="1.0" encoding="utf-8"?>
<!-- Statistics print: <statistic date time> with one <provider> per report provider of the statistics print
     structure (name, count, average, unit) and its <scaleValue>s (value, count, percentage). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:template match="/">
    <fo:root>
      <fo:layout-master-set>
        <fo:simple-page-master master-name="A4" page-height="297mm" page-width="210mm" margin="20mm">
          <fo:region-body/>
        </fo:simple-page-master>
      </fo:layout-master-set>
      <fo:page-sequence master-reference="A4">
        <fo:flow flow-name="xsl-region-body">
          <fo:block font-weight="bold">Statistik <xsl:value-of select="concat(statistic/@date, ' ', statistic/@time)"/></fo:block>
          <xsl:for-each select="statistic/provider">
            <fo:block font-weight="bold" space-before="5mm"><xsl:value-of select="concat(@providerName, ' (', @parameterCount, '): ', @average, ' ', @unit)"/></fo:block>
            <xsl:for-each select="scaleValue">
              <fo:block><xsl:value-of select="concat(@value, ': ', @parameterCount, ' (', @percentage, ' %)')"/></fo:block>
            </xsl:for-each>
          </xsl:for-each>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>
</xsl:stylesheet>
