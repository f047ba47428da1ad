<?xml version="1.0" encoding="utf-8"?>
<!-- Training plan print ("exercises", the attribute template's print template): the customer (print engine extension), <workout title from to> with its
     <attributeTemplates>, the plan's headlines and texts and its <ExerciseBlock>s of <ExerciseData> (name, number,
     description and the <data><entry type> values). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format"
                xmlns:customer="evmevio:customer" exclude-result-prefixes="customer">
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
          <xsl:if test="workout/@printTitle = 'true'">
            <fo:block font-weight="bold"><xsl:value-of select="workout/@title"/></fo:block>
          </xsl:if>
          <fo:block><xsl:value-of select="concat(workout/@from, ' - ', workout/@to)"/></fo:block>
          <xsl:apply-templates select="workout/*[not(self::attributeTemplates)]"/>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>

  <xsl:template match="ExerciseBlock">
    <xsl:apply-templates select="*"/>
  </xsl:template>

  <xsl:template match="ExerciseData">
    <fo:block font-weight="bold" space-before="5mm"><xsl:value-of select="normalize-space(concat(number, ' ', name))"/></fo:block>
    <xsl:if test="normalize-space(description) != ''">
      <fo:block><xsl:value-of select="description"/></fo:block>
    </xsl:if>
    <xsl:for-each select="data/entry[normalize-space(.) != '']">
      <fo:block><xsl:value-of select="concat(@type, ': ', .)"/></fo:block>
    </xsl:for-each>
  </xsl:template>

  <xsl:template match="*">
    <xsl:if test="normalize-space(.) != ''">
      <fo:block space-before="3mm"><xsl:value-of select="normalize-space(.)"/></fo:block>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
