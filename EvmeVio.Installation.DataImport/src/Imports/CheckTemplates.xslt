<?xml version="1.0" encoding="utf-8"?>
<!-- Turns an evmevio 1.x check template (or the system's customModuleActivation.xml) into a
     2.x check template (<template> of ModuleActivationTemplate): every <module id=".."> of the old
     file, in document order, becomes one module entry; a module id that came before is dropped
     (evmevio:import ModuleNotExists). Id and name come from the import (GetId, GetName). An old
     module with active="false" stays inactive. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:import="evmevio:import" exclude-result-prefixes="import">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/">
    <template id="{import:GetId()}" name="{import:GetName()}" default="false">
      <xsl:for-each select="//module[@id]">
        <xsl:if test="import:ModuleNotExists(string(@id))">
          <module id="{@id}" active="{not(@active = 'false')}" sort="{position()}" />
        </xsl:if>
      </xsl:for-each>
    </template>
  </xsl:template>
</xsl:stylesheet>
