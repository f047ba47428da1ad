<?xml version="1.0" encoding="utf-8"?>
<!-- Evaluation dashboard (getEvaluationDashboard): <evaluation contentLevel>, shown as a table. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/evaluation">
    <html>
      <head><link rel="stylesheet" type="text/css" href="/EvmeVioCss"/></head>
      <body>
        <table>
          <tr><th>contentLevel</th><td><xsl:value-of select="@contentLevel"/></td></tr>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
