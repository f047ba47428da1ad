<?xml version="1.0" encoding="utf-8"?>
<!-- Invoice dashboard (getInvoiceDashboard): <invoiceData billable period image> with its <sales><month> and
     <openInvoices><invoice> rows, shown as tables; the sales chart is the temporary image the dashboard names. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/invoiceData">
    <html>
      <head><link rel="stylesheet" type="text/css" href="/EvmeVioCss"/></head>
      <body>
        <table>
          <tr><th>billable</th><td><xsl:value-of select="@billable"/></td></tr>
          <tr><th>period</th><td><xsl:value-of select="@period"/></td></tr>
        </table>
        <img src="/getTemporaryImage:{@image}"/>
        <table>
          <tr><th>month</th><th>gross</th><th>net</th><th>tax</th></tr>
          <xsl:for-each select="sales/month">
            <tr><td><xsl:value-of select="@name"/></td><td><xsl:value-of select="@gross"/></td><td><xsl:value-of select="@net"/></td><td><xsl:value-of select="@tax"/></td></tr>
          </xsl:for-each>
        </table>
        <table>
          <tr><th>invoiceNo</th><th>invoiceDate</th><th>recipient</th><th>openAmount</th></tr>
          <xsl:for-each select="openInvoices/invoice">
            <tr><td><xsl:value-of select="@invoiceNo"/></td><td><xsl:value-of select="@invoiceDate"/></td><td><xsl:value-of select="@recipient"/></td><td><xsl:value-of select="@openAmount"/></td></tr>
          </xsl:for-each>
          <tr><th colspan="3">sumOpenAmount</th><td><xsl:value-of select="openInvoices/@sumOpenAmount"/></td></tr>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
