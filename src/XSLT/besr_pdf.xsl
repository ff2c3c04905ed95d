<?xml version="1.0" encoding="UTF-8"?>
<!-- Payment slips (BESRPrintWizardForm) as text for the BESRFormatter: one line per field, an empty line
     between slips; the position offsets only with ShowPositionMarks. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:param name="ShowPositionMarks" select="false()"/>
	<xsl:output method="text" encoding="UTF-8"/>
	<xsl:template match="/BESRRoot">
		<xsl:for-each select="BESRData">
			<xsl:if test="position() &gt; 1"><xsl:text>&#10;</xsl:text></xsl:if>
			<xsl:for-each select="*[$ShowPositionMarks or not(starts-with(local-name(), 'esr-'))]">
				<xsl:value-of select="local-name()"/>
				<xsl:text>:&#10;</xsl:text>
				<xsl:choose>
					<xsl:when test="*">
						<xsl:for-each select="*"><xsl:value-of select="."/><xsl:text>&#10;</xsl:text></xsl:for-each>
					</xsl:when>
					<xsl:otherwise><xsl:value-of select="."/><xsl:text>&#10;</xsl:text></xsl:otherwise>
				</xsl:choose>
			</xsl:for-each>
		</xsl:for-each>
	</xsl:template>
</xsl:stylesheet>
