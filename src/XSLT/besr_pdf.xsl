<?xml version="1.0" encoding="utf-8"?>
<!-- ESR payment slips as plain text: one block per BESRData, the coding line last. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="utf-8"/>
  <xsl:param name="ShowPositionMarks" select="false()"/>
  <xsl:template match="/BESRRoot">
    <xsl:for-each select="BESRData">
      <xsl:if test="$ShowPositionMarks = true()">
        <xsl:value-of select="concat('+ ', esr-top-offset, ' / ', esr-left-offset, '&#10;')"/>
      </xsl:if>
      <xsl:value-of select="concat(ESRTitle, '&#10;', ESRText, '&#10;&#10;')"/>
      <xsl:value-of select="translate(Recipient1, '&#13;', '')"/>
      <xsl:value-of select="translate(Recipient2, '&#13;', '')"/>
      <xsl:value-of select="concat(AccountNumber, '&#10;', Amount, '&#10;')"/>
      <xsl:for-each select="Payer/AddressLine">
        <xsl:value-of select="concat(., '&#10;')"/>
      </xsl:for-each>
      <xsl:value-of select="concat(ReferenceNumber1, '&#10;', ReferenceNumber2, '&#10;&#10;')"/>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
