<?xml version="1.0" encoding="utf-8"?>
<!-- Booking details for InfoForm: the title, then per element with children a table of its simple
     children (name and value); nested elements follow as their own tables. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no" />
  <xsl:param name="stringTitle" />
  <xsl:param name="boolEsrImage" />
  <xsl:param name="esrImageHeight" />
  <xsl:template match="/">
    <html>
      <body style="font-family: sans-serif; font-size: 9pt">
        <h3><xsl:value-of select="$stringTitle" /></h3>
        <xsl:apply-templates select="*" />
      </body>
    </html>
  </xsl:template>
  <xsl:template match="*[*]">
    <table border="1" cellspacing="0" cellpadding="2" style="margin-bottom: 6px">
      <tr><th colspan="2" align="left"><xsl:value-of select="name()" /></th></tr>
      <xsl:for-each select="@*">
        <tr><td><xsl:value-of select="name()" /></td><td><xsl:value-of select="." /></td></tr>
      </xsl:for-each>
      <xsl:for-each select="*[not(*)]">
        <tr><td><xsl:value-of select="name()" /></td><td><xsl:value-of select="." /></td></tr>
      </xsl:for-each>
    </table>
    <xsl:apply-templates select="*[*]" />
  </xsl:template>
  <xsl:template match="*">
    <p><xsl:value-of select="name()" />: <xsl:value-of select="." /></p>
  </xsl:template>
</xsl:stylesheet>
