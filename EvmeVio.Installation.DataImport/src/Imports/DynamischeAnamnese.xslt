<?xml version="1.0" encoding="utf-8"?>
<!-- Turns an evmevio 1.x questionnaire (DynamischeAnamnese.xml, Ernaehrungsanamnese.xml: a root
     element with an optional name attribute and <frage id=".."> elements holding the question
     text) into a 2.x anamnesis template list: one template "myImportedTemplate", marked default,
     each question shown as a yes/no question. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/">
    <templates>
      <template id="myImportedTemplate" default="true">
        <xsl:attribute name="name">
          <xsl:choose>
            <xsl:when test="/*/@name"><xsl:value-of select="/*/@name" /></xsl:when>
            <xsl:otherwise>Importierter Fragebogen</xsl:otherwise>
          </xsl:choose>
        </xsl:attribute>
        <xsl:for-each select="//frage">
          <question id="{@id}">
            <text><xsl:value-of select="normalize-space(.)" /></text>
            <display>EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions.SimpleYesNoQuestion, EvmeVio.Modules.Anamnesis</display>
          </question>
        </xsl:for-each>
      </template>
    </templates>
  </xsl:template>
</xsl:stylesheet>
